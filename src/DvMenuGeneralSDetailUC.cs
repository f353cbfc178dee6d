/*
 * Shows and edits the general settings of one DV device element (beep, backlight, contrast, date
 * format, PC date setting, clock format, cradle charge) in the option dialog. LoadOptions fetches
 * the device from CacheOptMgr, finds the element whose uiType matches DeviceElement, fills the
 * controls and keeps the element's hashtable key. WriteBackOptions copies the controls back into
 * that element and stores the device again. Event handlers set per-setting transfer flags only
 * while _blnDataLoading is false, so values set during loading do not count as user changes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

using GlossaryLibrary;
using OptionManagement;

namespace OptionDialog
{
    #region DVMenuGeneralSDetailUC 클래스
    /// <summary>
    /// DV 제품의 일반 설정에 대한 UserControl 파생 클래스
    /// </summary>
    public class DVMenuGeneralSDetailUC : SettingDetailUC
    {
        #region 속성 및 Defines

        // iContrast 설정 값의 범위 정의
        private const int cCONTRASTMIN = 1;
        /// <summary>
        /// Step 1 is used for both SmallChange and LargeChange in SetControls, so every arrow key
        /// or page step moves the contrast by exactly one of the twelve levels.
        /// </summary>
        private const int cCONTRASTMAX = 12;
        private const int cCONTRASTSTEP = 1;

        // 현재 Device와 적용단계에서의 Element정보
        private CfgDvElmtGeneral _objCfgDvElmtGeneral;
        /// <summary>
        /// Refetched from CacheOptMgr at the start of LoadOptions, WriteBackOptions and reset, so
        /// each of them works on the cached device current at that moment.
        /// </summary>
        private CfgDvDevice _objCfgDvDevice;
        /// <summary>
        /// Compared as a uint against each element's uiType in LoadOptions; it must be assigned
        /// before LoadOptions runs or no element will match.
        /// </summary>
        private CfgDvDevice.DeviceElemantType _typDeviceElement;
        /// <summary>
        /// Set only by LoadOptions when a matching element is found, then used as the hashtable key
        /// where WriteBackOptions and reset put the element back.
        /// </summary>
        private string _strElementKey;

        // 전체 Data정보
        private api _objOlyDataKeepDv;

        /// <summary>
        /// Each flag records whether the user changed that setting since the last load;
        /// WriteBackOptions writes it as 1 or 0 into the element's matching TransferValue field,
        /// and reset forces every one to 1.
        /// </summary>
        private bool _blnBeepSoundTransfer = false;
        private bool _blnBacklightTransfer = false;
        private bool _blnContrastTransfer = false;
        private bool _blnDateFormatTransfer = false;
        private bool _blnUsePCSettingTransfer = false;
        private bool _blnClockFormatTransfer = false;
        private bool _blnCradleChargeTransfer = false;


        #endregion        

        #region 생성자
        /// <summary>
        /// DVMenuGeneralSDetailUC 클래스 입니다.
        /// </summary>
        public DVMenuGeneralSDetailUC()
        {
            // InitializeComponent must come first, because InitGroupApplyControlList stores
            // references to the controls it creates.
            InitializeComponent();
            InitGroupApplyControlList();
        }
        #endregion

        

        #region 프로퍼티
        /// <summary>
        /// DVDevice.DeviceElemantType 값을 저장하거나 반환합니다.
        /// </summary>
        public CfgDvDevice.DeviceElemantType DeviceElement
        {
            // Selects which element LoadOptions picks out of the device's element table.
            get { return _typDeviceElement; }
            set { _typDeviceElement = value; }
        }

        /// <summary>
        /// DV제품에 면한 국가별 데이타를 저장하며또한 읽어서 반환합니다.
        /// </summary>
        public api VelvodorKeepDataDv
        {
            // GetStrings reads every label from this object, so it must be set before
            // SetEachProfileSettings is called.
            get { return _objOlyDataKeepDv; }
            set { _objOlyDataKeepDv = value; }
        }
        #endregion

        #region SettingDetailUC 상속 멤버 Overriding

        /// <summary>
        /// DeviceName 의 옵션 언어 값을 이용하여 UI 문자열을 갱신하여 준다.
        /// 로딩도중에 체크박스에대한 상태변경에대한 이벤트발생시
        /// 같이 처리 되야할 경우가 발생하는데, 로딩 상태에 대한 구분이 없이
        /// 각각의 코드로 실행되는데, 프로그램 상태에 대한 명확한 구분이 되지 않음.
        /// 그로인한 처리가 가능하기 때문에, 해당문자열으 null처리
        /// 된것에대한 예외처리를 진행하고, 로딩도중에는 이벤트의 조건에
        /// 로딩에 대한 체크 조건문을 사용한다.
        /// </summary>
        public override void SetEachProfileSettings()
        {
            // 문자열 데이터 설정
            _blnDataLoading = true;
            // GetStrings fills the text fields that SetControls then copies onto the controls;
            // SetControls also sets the contrast track bar range that LoadOptions checks against.
            GetStrings();
            SetControls();
            _blnDataLoading = false;
        }


        /// <summary>
        /// UI에서 설정한 옵션 값을 옵션 매니저에 저장합니다.
        /// </summary>
        public override bool WriteBackOptions()
        {
            // 적용단계에서 CacheOptMgr에 저장된 DV 옵션값 불러오기
            if (CacheOptMgr.GetCfgDvDevice(DeviceName, out _objCfgDvDevice) != Return.Success)
            {
                // Without the cached device there is nowhere to store the element, so nothing is
                // written.
                return false;
            }

            if (_objCfgDvElmtGeneral == null)
            {
                // The element is found only by LoadOptions; if no element matched DeviceElement
                // there is nothing to write back.
                return false;
            }

            if (rbtBeepSoundOff.Checked)
            {
                // Only the Off button maps to Off; any other state, including neither button
                // checked, is saved as On. Beep uses DeviceBMode while backlight and cradle charge
                // use DeviceMode.
                _objCfgDvElmtGeneral.uiBeepSound = (uint)DeviceBMode.DeviceOff; // Off;
            }
            else
            {
                _objCfgDvElmtGeneral.uiBeepSound = (uint)DeviceBMode.DeviceOn;  //On;
            }

            if (rbtBacklightOff.Checked)
            {
                _objCfgDvElmtGeneral.uiBacklight = (uint)DeviceMode.DeviceOff; // Off;
            }
            else
            {
                _objCfgDvElmtGeneral.uiBacklight = (uint)DeviceMode.DeviceOn;  //On;
            }

            // The track bar holds an int between 1 and 12 once SetControls has run, so the
            // conversion to uint cannot go negative.
            _objCfgDvElmtGeneral.uiContrast = Convert.ToUInt32(trbrContrast.Value);

            /* 
             디바이스의 DateFormat은 MDY, YMD, DMY는 지원하면서 이와는 별도로 PC의 DateTimeFormat.ShortDatePattern를
             디바이스가 인식할 수 있도록 제공한다.
             즉 MDY, YMD, DMY 는 사용자가 원하는 포맷이나, UsePCSetting는 Pc정보를 그대로 디바이스에게 셋팅 시켜준다.                     
            */

            if (rbtYMD.Checked)
            {
                // If none of the three buttons is checked the else branch saves MDY.
                _objCfgDvElmtGeneral.uiDateFormat = Convert.ToUInt32(DeviceDateFormat.DeviceYMD);
            }
            else if (rbtDMY.Checked)
            {
                _objCfgDvElmtGeneral.uiDateFormat = Convert.ToUInt32(DeviceDateFormat.DeviceDMY);
            }
            else
            {
                _objCfgDvElmtGeneral.uiDateFormat = Convert.ToUInt32(DeviceDateFormat.DeviceMDY);
            }

            // When the checkbox is on, its handler has already selected the radio button matching
            // the PC's short date pattern, so the uiDateFormat written above reflects that
            // pattern.
            _objCfgDvElmtGeneral.uiUsePCSetting = BoolToUint(chkUsePCSettings.Checked);

            if (rbt24Hour.Checked)
            {
                _objCfgDvElmtGeneral.uiClockFormat = Convert.ToUInt32(DeviceClockFormat.DeviceClock24);
            }
            else
            {
                _objCfgDvElmtGeneral.uiClockFormat = Convert.ToUInt32(DeviceClockFormat.DeviceClock12);
            }

            // Cradle Charge
            if (rbtCradleChargeOff.Checked)
            {
                _objCfgDvElmtGeneral.uiCradleCharge = (uint)DeviceMode.DeviceOff; // Off;
            }
            else
            {
                _objCfgDvElmtGeneral.uiCradleCharge = (uint)DeviceMode.DeviceOn;  //On;
            }

            // 데이터 전송여부
            _objCfgDvElmtGeneral.uiBeepSoundTransferValue = Convert.ToUInt32(_blnBeepSoundTransfer);
            // Convert.ToUInt32 turns true into 1 and false into 0, so only settings the user
            // touched since the last load or reset are marked for transfer.
            _objCfgDvElmtGeneral.uiBacklightTransferValue = Convert.ToUInt32(_blnBacklightTransfer);
            _objCfgDvElmtGeneral.uiContrastTransferValue = Convert.ToUInt32(_blnContrastTransfer);
            _objCfgDvElmtGeneral.uiDateFormatTransferValue = Convert.ToUInt32(_blnDateFormatTransfer);
            _objCfgDvElmtGeneral.uiUsePCSettingTransferValue = Convert.ToUInt32(_blnUsePCSettingTransfer);
            _objCfgDvElmtGeneral.uiClockFormatTransferValue = Convert.ToUInt32(_blnClockFormatTransfer);
            _objCfgDvElmtGeneral.uiCradleChargeTransferValue = Convert.ToUInt32(_blnCradleChargeTransfer);

            // The element object is put back under the key LoadOptions found, replacing any entry
            // there, and the table is reassigned to the device before the device is stored.
            Hashtable hstFuncElement = _objCfgDvDevice.hstElementList;
            hstFuncElement[_strElementKey] = _objCfgDvElmtGeneral;
            _objCfgDvDevice.hstElementList = hstFuncElement;

            // Success is reported only when the cache accepts the whole device.
            if (CacheOptMgr.SetCfgDvDevice(_objCfgDvDevice) == Return.Success)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// DV제품의 DetailUC의 Option들을 초기화(Default로) 합니다.
        /// </summary>
        /// <returns>명령 실행의 성공 여부 반환</returns>
        public override bool SetEachProfileResetSettings()
        {
            // Holds the default device only as a source for the element; the current cached device
            // is still the one written back.
            CfgDvDevice objDefaultDevice;

            // Both the current and the default device must be available; if either lookup fails
            // the reset stops without changing the cache.
            if (CacheOptMgr.GetCfgDvDevice(DeviceName, out _objCfgDvDevice) != Return.Success)
            {
                return false;
            }

            if (CacheOptMgr.GetDefaultCfgDvDevice(DeviceName, out objDefaultDevice) != Return.Success)
            {
                return false;
            }

            // Device의 Elemant ID를 찾아 저장시킴
            _objCfgDvElmtGeneral = (CfgDvElmtGeneral)objDefaultDevice.hstElementList[_strElementKey];

            // All transfer flags are forced to 1 so that after a reset every general setting is
            // marked to be sent, not only ones the user changed.
            _objCfgDvElmtGeneral.uiBeepSoundTransferValue = Convert.ToUInt32(true);
            _objCfgDvElmtGeneral.uiBacklightTransferValue = Convert.ToUInt32(true);
            _objCfgDvElmtGeneral.uiContrastTransferValue = Convert.ToUInt32(true);
            _objCfgDvElmtGeneral.uiDateFormatTransferValue = Convert.ToUInt32(true);
            _objCfgDvElmtGeneral.uiUsePCSettingTransferValue = Convert.ToUInt32(true);
            _objCfgDvElmtGeneral.uiClockFormatTransferValue = Convert.ToUInt32(true);
            _objCfgDvElmtGeneral.uiCradleChargeTransferValue = Convert.ToUInt32(true);

            // The base reset runs after the element is prepared but before it is stored in the
            // cache.
            base.SetEachProfileResetSettings();

            Hashtable hstFuncElement = _objCfgDvDevice.hstElementList;
            hstFuncElement[_strElementKey] = _objCfgDvElmtGeneral;
            _objCfgDvDevice.hstElementList = hstFuncElement;

            // On failure the UI is left as it was and not reloaded.
            if (CacheOptMgr.SetCfgDvDevice(_objCfgDvDevice) != Return.Success)
            {
                return false;
            }

            // LoadOptions reads the stored default element back into the controls and restores the
            // transfer flags from it, which are all 1 at this point; ApplySetting follows.
            LoadOptions();
            ApplySetting();

            return true;
        }

        /// <summary>
        /// 옵션 매니저에 저장되어 있는 옵션 값을 UI에 보여 줍니다. 
        /// </summary>
        protected override void LoadOptions()
        {
            // 적용단계에서 CacheOptMgr에 저장된 DV 옵션값 불러오기
            if (CacheOptMgr.GetCfgDvDevice(DeviceName, out _objCfgDvDevice) != Return.Success)
            {
                // Returns before _blnDataLoading is set, so a failed lookup leaves the flag and
                // the controls unchanged.
                return;
            }

            //데이터 로딩시에는 이벤트가 일어나지 않도록 체크한다.
            _blnDataLoading = true;

            // 해당하는 Element 가져온다.
            foreach (DictionaryEntry de in _objCfgDvDevice.hstElementList)
            {
                // 찾았으면
                if (Convert.ToUInt32(_typDeviceElement) == ((CfgDvElement)de.Value).uiType)
                {
                    // 변경
                    _objCfgDvElmtGeneral = (CfgDvElmtGeneral)de.Value;
                    // The key is kept so WriteBackOptions and reset can store the element under
                    // the same entry; the loop stops at the first element whose uiType matches.
                    _strElementKey = de.Key.ToString();
                    break;
                }
            }

            // Null 일 경우 실행 안함
            if (_objCfgDvElmtGeneral != null)
            {
                // Setting Checked on a radio button raises radioButton_CheckedChanged, which calls
                // ApplySetting but leaves the transfer flags alone because _blnDataLoading is
                // true.
                if ((DeviceBMode)_objCfgDvElmtGeneral.uiBeepSound == DeviceBMode.DeviceOff)
                {
                    rbtBeepSoundOff.Checked = true;
                }
                else
                {
                    rbtBeepSoundOn.Checked = true;
                }

                // Any stored value other than DeviceOff is shown as On.
                if ((DeviceMode)_objCfgDvElmtGeneral.uiBacklight == DeviceMode.DeviceOff)
                {
                    rbtBacklightOff.Checked = true;
                }
                else    // ON
                {
                    rbtBacklightOn.Checked = true;
                }

                // The check uses the track bar range SetControls set, 1 to 12; for example a
                // stored 0 or 15 is shown as 6, while 7 is shown as 7. Assigning Value does not
                // raise the Scroll event.
                if ((_objCfgDvElmtGeneral.uiContrast < trbrContrast.Minimum)
                        || (_objCfgDvElmtGeneral.uiContrast > trbrContrast.Maximum))
                {
                    // 범위가 안맞을 경우 기본값 6 사용
                    trbrContrast.Value = Convert.ToInt32(cCONTRASTSTEP * 6);
                }
                else
                {
                    trbrContrast.Value = Convert.ToInt32(_objCfgDvElmtGeneral.uiContrast);
                }

                // Values that match no case fall to default and show as MDY.
                switch ((DeviceDateFormat)_objCfgDvElmtGeneral.uiDateFormat)
                {
                    case DeviceDateFormat.DeviceDMY:
                        rbtDMY.Checked = true;
                        break;
                    case DeviceDateFormat.DeviceYMD:
                        rbtYMD.Checked = true;
                        break;
                    case DeviceDateFormat.DeviceMDY:
                    default:
                        rbtMDY.Checked = true;
                        break;
                }

                // Any nonzero value checks the box. If Checked changes, checkBox_CheckedChanged
                // reselects the date radio button from the current culture and disables the three
                // buttons, overriding the value chosen by the switch above.
                chkUsePCSettings.Checked = Convert.ToBoolean(_objCfgDvElmtGeneral.uiUsePCSetting);

                // Any stored value other than DeviceClock24 is shown as 12-hour.
                if ((DeviceClockFormat)_objCfgDvElmtGeneral.uiClockFormat == DeviceClockFormat.DeviceClock24)
                {
                    rbt24Hour.Checked = true;
                }
                else
                {
                    rbt12Hour.Checked = true;
                }

                // Cradle Charge
                if ((DeviceMode)_objCfgDvElmtGeneral.uiCradleCharge == DeviceMode.DeviceOff)
                {
                    rbtCradleChargeOff.Checked = true;
                }
                else    // ON
                {
                    rbtCradleChargeOn.Checked = true;
                }

                // The flags are restored last, from the stored element, so they reflect what was
                // saved rather than anything the loading steps above touched.
                _blnBeepSoundTransfer = UintToBool(_objCfgDvElmtGeneral.uiBeepSoundTransferValue);
                _blnBacklightTransfer = UintToBool(_objCfgDvElmtGeneral.uiBacklightTransferValue);
                _blnContrastTransfer = UintToBool(_objCfgDvElmtGeneral.uiContrastTransferValue);
                _blnDateFormatTransfer = UintToBool(_objCfgDvElmtGeneral.uiDateFormatTransferValue);
                _blnUsePCSettingTransfer = UintToBool(_objCfgDvElmtGeneral.uiUsePCSettingTransferValue);
                _blnClockFormatTransfer = UintToBool(_objCfgDvElmtGeneral.uiClockFormatTransferValue);
                _blnCradleChargeTransfer = UintToBool(_objCfgDvElmtGeneral.uiCradleChargeTransferValue);
            }

            _blnDataLoading = false;
        }
        #endregion

        #region 일반 메소드
        /// <summary>
        /// 멤버 변수들 중에서 문자열과 관계된 변수들의 값을 새로 불러 오게 합니다.
        /// </summary>
        private void GetStrings()
        {
            // Each label is fetched by numeric id; ids 29 and 30 serve as the On and Off text for
            // beep, backlight and cradle charge alike.
            _strTextBeepSound = _objOlyDataKeepDv.GetDataString(232);
            _strTextBeepOn = _objOlyDataKeepDv.GetDataString(29);
            _strTextBeepOff = _objOlyDataKeepDv.GetDataString(30);
            _strTxtBacklight = _objOlyDataKeepDv.GetDataString(233);
            _strTxtBacklightOn = _objOlyDataKeepDv.GetDataString(29);
            _strTxtBacklightOff = _objOlyDataKeepDv.GetDataString(30);
            _strTxtContrast = _objOlyDataKeepDv.GetDataString(234);
            _strTxtContrastLight = _objOlyDataKeepDv.GetDataString(235);
            _strTxtContrastDark = _objOlyDataKeepDv.GetDataString(236);
            _strTxtDateFormat = _objOlyDataKeepDv.GetDataString(237);
            _strTxtFormatMDY = _objOlyDataKeepDv.GetDataString(238);
            _strTxtFormatYMD = _objOlyDataKeepDv.GetDataString(239);
            _strTxtFormatDMY = _objOlyDataKeepDv.GetDataString(240);
            _strTxtFormatUsePCSettings = _objOlyDataKeepDv.GetDataString(241);
            _strTxtClockFormat = _objOlyDataKeepDv.GetDataString(242);
            _strTxtClockFormat12H = _objOlyDataKeepDv.GetDataString(243);
            _strTxtClockFormat24H = _objOlyDataKeepDv.GetDataString(244);

            _strTxtCradleCharge = _objOlyDataKeepDv.GetDataString(231);
            _strTxtCradleChargeOn = _objOlyDataKeepDv.GetDataString(29);
            _strTxtCradleChargeOff = _objOlyDataKeepDv.GetDataString(30);
        }

        /// <summary>
        /// 문자열들을 Control에 셋팅
        /// </summary>
        private void SetControls()
        {
            // Copies the texts GetStrings fetched; if GetStrings was never called, the fields
            // still hold empty strings.
            grpBeepSound.Text = _strTextBeepSound;
            rbtBeepSoundOn.Text = _strTextBeepOn;
            rbtBeepSoundOff.Text = _strTextBeepOff;
            grpBacklight.Text = _strTxtBacklight;
            rbtBacklightOn.Text = _strTxtBacklightOn;
            rbtBacklightOff.Text = _strTxtBacklightOff;
            grpContrast.Text = _strTxtContrast;
            lblLight.Text = _strTxtContrastLight;
            lblDark.Text = _strTxtContrastDark;
            grpDateFormat.Text = _strTxtDateFormat;
            rbtMDY.Text = _strTxtFormatMDY;
            rbtYMD.Text = _strTxtFormatYMD;
            rbtDMY.Text = _strTxtFormatDMY;
            chkUsePCSettings.Text = _strTxtFormatUsePCSettings;
            grpClockFormat.Text = _strTxtClockFormat;
            rbt12Hour.Text = _strTxtClockFormat12H;
            rbt24Hour.Text = _strTxtClockFormat24H;

            grpCradleCharge.Text = _strTxtCradleCharge;
            rbtCradleChargeOff.Text = _strTxtCradleChargeOff;
            rbtCradleChargeOn.Text = _strTxtCradleChargeOn;

            // The range must be set before LoadOptions runs, because LoadOptions validates the
            // stored contrast against Minimum and Maximum.
            trbrContrast.Minimum = cCONTRASTMIN;
            trbrContrast.Maximum = cCONTRASTMAX;
            trbrContrast.LargeChange = cCONTRASTSTEP;
            trbrContrast.SmallChange = cCONTRASTSTEP;
        }
        #endregion

        #region 이벤트 처리기
        /// <summary>
        /// 라디오버튼 선택 이벤트 처리기
        /// 데이터 로딩도중 에는 사용자 이벤트 발생으로 인한 값이 변경에 따른 이벤트 처리 불가
        /// 로딩도중 발생되는 값의 변경은 로딩완료 이벤트의 조건에서 걸러낸다.(_blnDataLoading)
        /// </summary>
        /// <param name="sender">이벤트가 발생한 컨트롤</param>
        /// <param name="e">이벤트 데이터</param>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Every radio button on the control shares this handler, so the sender decides which
            // setting changed.
            RadioButton RbtSender = (RadioButton)sender;

            // CheckedChanged fires both for the button being unchecked and for the one being
            // checked; only the newly checked button is handled, so each change is processed once.
            if (RbtSender.Checked)
            {
                // ApplySetting runs even during loading; only the transfer flags are kept out of
                // loading.
                ApplySetting();
                if (!_blnDataLoading)
                {
                    if (RbtSender.Equals(rbtBeepSoundOn) || RbtSender.Equals(rbtBeepSoundOff))
                    {
                        _blnBeepSoundTransfer = true;
                    }
                    else if (RbtSender.Equals(rbtBacklightOn) || RbtSender.Equals(rbtBacklightOff))
                    {
                        _blnBacklightTransfer = true;
                    }
                    else if (RbtSender.Equals(rbtMDY) || RbtSender.Equals(rbtYMD) || RbtSender.Equals(rbtDMY))
                    {
                        // A date button checked by checkBox_CheckedChanged outside loading also
                        // lands here and marks the date format for transfer.
                        _blnDateFormatTransfer = true;
                    }
                    else if (RbtSender.Equals(rbt12Hour) || RbtSender.Equals(rbt24Hour))
                    {
                        _blnClockFormatTransfer = true;
                    }
                    else if (RbtSender.Equals(rbtCradleChargeOn) || RbtSender.Equals(rbtCradleChargeOff))
                    {
                        _blnCradleChargeTransfer = true;
                    }
                }
            }
        }


        /// <summary>
        /// 체크박스 체크 변경 이벤트 처리기
        /// 데이터 로딩도중 에는 사용자 이벤트 발생으로 인한 값이 변경에 따른 이벤트 처리 불가
        /// 로딩도중 발생되는 값의 변경은 로딩완료 이벤트의 조건에서 걸러낸다.(_blnDataLoading)
        /// </summary>
        /// <param name="sender">이벤트가 발생한 컨트롤</param>
        /// <param name="e">이벤트 데이터</param>
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Only chkUsePCSettings is wired to this handler.
            CheckBox CheckBoxSender = (CheckBox)sender;

            // 체크가 setting pc 상태적용상태
            if (CheckBoxSender.Checked)
            {
                // The first letter of the current culture's short date pattern picks the order:
                // for example "dd/MM/yyyy" selects DMY, "M/d/yyyy" selects MDY, and "yyyy-MM-dd"
                // or any other leading letter selects YMD.
                string strShortDatePattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
                if (((strShortDatePattern[0].CompareTo('d')) == 0) || ((strShortDatePattern[0].CompareTo('D')) == 0))
                {
                    rbtDMY.Checked = true;
                }
                else if (((strShortDatePattern[0].CompareTo('m')) == 0) || ((strShortDatePattern[0].CompareTo('M')) == 0))
                {
                    rbtMDY.Checked = true;
                }
                else
                {
                    rbtYMD.Checked = true;
                }
                // The three buttons are disabled while the PC setting is on so the derived order
                // cannot be changed by hand; unchecking re-enables them and keeps the current
                // selection.
                rbtMDY.Enabled = false;
                rbtYMD.Enabled = false;
                rbtDMY.Enabled = false;
            }
            else
            {
                rbtMDY.Enabled = true;
                rbtYMD.Enabled = true;
                rbtDMY.Enabled = true;
            }
            // Called for both checking and unchecking, and also while loading.
            ApplySetting();

            // pc setting checkbox에대한 날짜형식에대한 데이터 전송리스트 체크
            if (!_blnDataLoading && CheckBoxSender.Equals(chkUsePCSettings))
            {
                // Turning the PC setting on can change the selected date order, so the date format
                // is marked too; turning it off changes no date value and marks only the PC
                // setting.
                _blnUsePCSettingTransfer = true;
                if (CheckBoxSender.Checked)
                    _blnDateFormatTransfer = true;
            }
        }

        /// <summary>
        /// Contrast에 대한 스크롤 바 값에 대한 이벤트 처리기
        /// 데이터 로딩도중 에는 사용자 이벤트 발생으로 인한 값이 변경에 따른 이벤트 처리 불가
        /// 로딩도중 발생되는 값의 변경은 로딩완료 이벤트의 조건에서 걸러낸다.(_blnDataLoading)
        /// </summary>
        /// <param name="sender">이벤트가 발생한 컨트롤</param>
        /// <param name="e">이벤트 데이터</param>
        private void trbrContrast_Scroll(object sender, EventArgs e)
        {
            // Scroll is raised by user moves of the track bar, not by assigning Value in
            // LoadOptions, so loading does not reach here through the contrast value.
            ApplySetting();

            // 전송리스트 체크
            TrackBar TrackBarSender = (TrackBar)sender;
            // The sender check ties the flag to trbrContrast, the only control wired to this
            // handler.
            if (!_blnDataLoading && TrackBarSender.Equals(trbrContrast))
                _blnContrastTransfer = true;
        }
        #endregion

        #region SettingDetailUC 상속 멤버
        /// <summary>
        /// 변경이 필요한 컨트롤들을 그룹적용 버튼으로 변경이 필요한 리스트에 추가한다
        /// </summary>
        private void InitGroupApplyControlList()
        {
            // Seven entries are added: four group boxes plus the contrast track bar and the
            // PC-settings checkbox on their own, rather than grpContrast, which is not listed.
            _listGroupApply = new GroupArrayList();

            _listGroupApply.Add(grpBeepSound);
            _listGroupApply.Add(grpBacklight);
            _listGroupApply.Add(trbrContrast);
            _listGroupApply.Add(grpDateFormat);
            _listGroupApply.Add(chkUsePCSettings);
            _listGroupApply.Add(grpClockFormat);
            _listGroupApply.Add(grpCradleCharge);
        }


        /// <summary>
        /// 그룹 적용 버튼의 옵션의 대상이 되는 Child Device의 Element
        /// key를 Hashtable의 마지막에 추가 한다
        /// </summary>
        /// <param name="keyParentName">Device의 Element key</param>
        /// <param name="tbl">Key를 추가할 HashTable</param>
        /// <returns>Hashtable의 항목 수</returns>
        public override int AppendGroupApply(string keyParentName, Hashtable tbl)
        {
            // The key joins the parent key, DeviceName and "2" with dots; for parent "P" and
            // device "D" it is "P.D.2". The returned count is taken after GroupApplyBase has run.
            GroupApplyBase(keyParentName + "." + DeviceName + "." + "2", tbl);

            return tbl.Count;
        }
        #endregion

        #region 사용중인 자원 모두 해제
        /// <summary>
        /// 사용중인 모든 자원을 해제합니다
        /// </summary>
        /// <param name="disposing">관리되고 있는 자원이 해제되어야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it is not null; the base call
            // runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 구성 요소 디자이너에서 생성한 코드
        /// <summary>
        /// Builds the controls, places them in their group boxes and wires the events: every radio
        /// button to radioButton_CheckedChanged, chkUsePCSettings to checkBox_CheckedChanged and
        /// trbrContrast's Scroll to trbrContrast_Scroll. Layout is suspended while children are
        /// added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpBacklight = new OptionDialog.SCPGroupBox();
            this.rbtBacklightOff = new System.Windows.Forms.RadioButton();
            this.rbtBacklightOn = new System.Windows.Forms.RadioButton();
            this.grpBeepSound = new OptionDialog.SCPGroupBox();
            this.rbtBeepSoundOff = new System.Windows.Forms.RadioButton();
            this.rbtBeepSoundOn = new System.Windows.Forms.RadioButton();
            this.grpContrast = new System.Windows.Forms.GroupBox();
            this.lblDark = new System.Windows.Forms.Label();
            this.lblLight = new System.Windows.Forms.Label();
            this.trbrContrast = new OptionDialog.SCPTrackBar();
            this.grpCradleCharge = new OptionDialog.SCPGroupBox();
            this.rbtCradleChargeOff = new System.Windows.Forms.RadioButton();
            this.rbtCradleChargeOn = new System.Windows.Forms.RadioButton();
            this.grpClockFormat = new OptionDialog.SCPGroupBox();
            this.rbt24Hour = new System.Windows.Forms.RadioButton();
            this.rbt12Hour = new System.Windows.Forms.RadioButton();
            this.grpDateFormat = new OptionDialog.SCPGroupBox();
            this.chkUsePCSettings = new OptionDialog.SCPCheckBox();
            this.rbtDMY = new System.Windows.Forms.RadioButton();
            this.rbtMDY = new System.Windows.Forms.RadioButton();
            this.rbtYMD = new System.Windows.Forms.RadioButton();
            this.grpBacklight.SuspendLayout();
            this.grpBeepSound.SuspendLayout();
            this.grpContrast.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbrContrast)).BeginInit();
            this.grpCradleCharge.SuspendLayout();
            this.grpClockFormat.SuspendLayout();
            this.grpDateFormat.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBacklight
            // 
            this.grpBacklight.Controls.Add(this.rbtBacklightOff);
            this.grpBacklight.Controls.Add(this.rbtBacklightOn);
            this.grpBacklight.Location = new System.Drawing.Point(8, 72);
            this.grpBacklight.Name = "grpBacklight";
            this.grpBacklight.Size = new System.Drawing.Size(256, 48);
            this.grpBacklight.TabIndex = 1;
            this.grpBacklight.TabStop = false;
            // 
            // rbtBacklightOff
            // 
            this.rbtBacklightOff.AutoSize = true;
            this.rbtBacklightOff.Location = new System.Drawing.Point(120, 24);
            this.rbtBacklightOff.Name = "rbtBacklightOff";
            this.rbtBacklightOff.Size = new System.Drawing.Size(14, 13);
            this.rbtBacklightOff.TabIndex = 1;
            this.rbtBacklightOff.UseVisualStyleBackColor = true;
            this.rbtBacklightOff.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // rbtBacklightOn
            // 
            this.rbtBacklightOn.AutoSize = true;
            this.rbtBacklightOn.Location = new System.Drawing.Point(24, 24);
            this.rbtBacklightOn.Name = "rbtBacklightOn";
            this.rbtBacklightOn.Size = new System.Drawing.Size(14, 13);
            this.rbtBacklightOn.TabIndex = 0;
            this.rbtBacklightOn.UseVisualStyleBackColor = true;
            this.rbtBacklightOn.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // grpBeepSound
            // 
            this.grpBeepSound.Controls.Add(this.rbtBeepSoundOff);
            this.grpBeepSound.Controls.Add(this.rbtBeepSoundOn);
            this.grpBeepSound.Location = new System.Drawing.Point(8, 8);
            this.grpBeepSound.Name = "grpBeepSound";
            this.grpBeepSound.Size = new System.Drawing.Size(256, 48);
            this.grpBeepSound.TabIndex = 0;
            this.grpBeepSound.TabStop = false;
            // 
            // rbtBeepSoundOff
            // 
            this.rbtBeepSoundOff.AutoSize = true;
            this.rbtBeepSoundOff.Location = new System.Drawing.Point(120, 24);
            this.rbtBeepSoundOff.Name = "rbtBeepSoundOff";
            this.rbtBeepSoundOff.Size = new System.Drawing.Size(14, 13);
            this.rbtBeepSoundOff.TabIndex = 1;
            this.rbtBeepSoundOff.UseVisualStyleBackColor = true;
            this.rbtBeepSoundOff.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // rbtBeepSoundOn
            // 
            this.rbtBeepSoundOn.AutoSize = true;
            this.rbtBeepSoundOn.Location = new System.Drawing.Point(24, 24);
            this.rbtBeepSoundOn.Name = "rbtBeepSoundOn";
            this.rbtBeepSoundOn.Size = new System.Drawing.Size(14, 13);
            this.rbtBeepSoundOn.TabIndex = 0;
            this.rbtBeepSoundOn.UseVisualStyleBackColor = true;
            this.rbtBeepSoundOn.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // grpContrast
            // 
            this.grpContrast.Controls.Add(this.lblDark);
            this.grpContrast.Controls.Add(this.lblLight);
            this.grpContrast.Controls.Add(this.trbrContrast);
            this.grpContrast.Location = new System.Drawing.Point(8, 136);
            this.grpContrast.Name = "grpContrast";
            this.grpContrast.Size = new System.Drawing.Size(256, 88);
            this.grpContrast.TabIndex = 2;
            this.grpContrast.TabStop = false;
            // 
            // lblDark
            // 
            this.lblDark.AutoSize = true;
            this.lblDark.Location = new System.Drawing.Point(195, 62);
            this.lblDark.Name = "lblDark";
            this.lblDark.Size = new System.Drawing.Size(0, 15);
            this.lblDark.TabIndex = 2;
            // 
            // lblLight
            // 
            this.lblLight.AutoSize = true;
            this.lblLight.Location = new System.Drawing.Point(8, 64);
            this.lblLight.Name = "lblLight";
            this.lblLight.Size = new System.Drawing.Size(0, 15);
            this.lblLight.TabIndex = 1;
            // 
            // trbrContrast
            // 
            this.trbrContrast.Location = new System.Drawing.Point(6, 20);
            this.trbrContrast.Name = "trbrContrast";
            this.trbrContrast.Size = new System.Drawing.Size(240, 45);
            this.trbrContrast.TabIndex = 0;
            this.trbrContrast.Scroll += new System.EventHandler(this.trbrContrast_Scroll);
            // 
            // grpCradleCharge
            // 
            this.grpCradleCharge.Controls.Add(this.rbtCradleChargeOff);
            this.grpCradleCharge.Controls.Add(this.rbtCradleChargeOn);
            this.grpCradleCharge.Location = new System.Drawing.Point(280, 176);
            this.grpCradleCharge.Name = "grpCradleCharge";
            this.grpCradleCharge.Size = new System.Drawing.Size(256, 48);
            this.grpCradleCharge.TabIndex = 5;
            this.grpCradleCharge.TabStop = false;
            // 
            // rbtCradleChargeOff
            // 
            this.rbtCradleChargeOff.AutoSize = true;
            this.rbtCradleChargeOff.Location = new System.Drawing.Point(120, 24);
            this.rbtCradleChargeOff.Name = "rbtCradleChargeOff";
            this.rbtCradleChargeOff.Size = new System.Drawing.Size(14, 13);
            this.rbtCradleChargeOff.TabIndex = 1;
            this.rbtCradleChargeOff.TabStop = true;
            this.rbtCradleChargeOff.UseVisualStyleBackColor = true;
            this.rbtCradleChargeOff.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // rbtCradleChargeOn
            // 
            this.rbtCradleChargeOn.AutoSize = true;
            this.rbtCradleChargeOn.Location = new System.Drawing.Point(24, 24);
            this.rbtCradleChargeOn.Name = "rbtCradleChargeOn";
            this.rbtCradleChargeOn.Size = new System.Drawing.Size(14, 13);
            this.rbtCradleChargeOn.TabIndex = 0;
            this.rbtCradleChargeOn.TabStop = true;
            this.rbtCradleChargeOn.UseVisualStyleBackColor = true;
            this.rbtCradleChargeOn.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // grpClockFormat
            // 
            this.grpClockFormat.Controls.Add(this.rbt24Hour);
            this.grpClockFormat.Controls.Add(this.rbt12Hour);
            this.grpClockFormat.Location = new System.Drawing.Point(280, 122);
            this.grpClockFormat.Name = "grpClockFormat";
            this.grpClockFormat.Size = new System.Drawing.Size(256, 48);
            this.grpClockFormat.TabIndex = 4;
            this.grpClockFormat.TabStop = false;
            // 
            // rbt24Hour
            // 
            this.rbt24Hour.AutoSize = true;
            this.rbt24Hour.Location = new System.Drawing.Point(120, 24);
            this.rbt24Hour.Name = "rbt24Hour";
            this.rbt24Hour.Size = new System.Drawing.Size(14, 13);
            this.rbt24Hour.TabIndex = 1;
            this.rbt24Hour.UseVisualStyleBackColor = true;
            this.rbt24Hour.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // rbt12Hour
            // 
            this.rbt12Hour.AutoSize = true;
            this.rbt12Hour.Location = new System.Drawing.Point(24, 24);
            this.rbt12Hour.Name = "rbt12Hour";
            this.rbt12Hour.Size = new System.Drawing.Size(14, 13);
            this.rbt12Hour.TabIndex = 0;
            this.rbt12Hour.UseVisualStyleBackColor = true;
            this.rbt12Hour.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // grpDateFormat
            // 
            this.grpDateFormat.Controls.Add(this.chkUsePCSettings);
            this.grpDateFormat.Controls.Add(this.rbtDMY);
            this.grpDateFormat.Controls.Add(this.rbtMDY);
            this.grpDateFormat.Controls.Add(this.rbtYMD);
            this.grpDateFormat.Location = new System.Drawing.Point(280, 8);
            this.grpDateFormat.Name = "grpDateFormat";
            this.grpDateFormat.Size = new System.Drawing.Size(256, 101);
            this.grpDateFormat.TabIndex = 3;
            this.grpDateFormat.TabStop = false;
            // 
            // chkUsePCSettings
            // 
            this.chkUsePCSettings.AutoSize = true;
            this.chkUsePCSettings.Location = new System.Drawing.Point(24, 55);
            this.chkUsePCSettings.MaximumSize = new System.Drawing.Size(220, 40);
            this.chkUsePCSettings.MinimumSize = new System.Drawing.Size(220, 40);
            this.chkUsePCSettings.Name = "chkUsePCSettings";
            this.chkUsePCSettings.Size = new System.Drawing.Size(220, 40);
            this.chkUsePCSettings.TabIndex = 3;
            this.chkUsePCSettings.UseVisualStyleBackColor = true;
            this.chkUsePCSettings.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // rbtDMY
            // 
            this.rbtDMY.AutoSize = true;
            this.rbtDMY.Location = new System.Drawing.Point(168, 24);
            this.rbtDMY.Name = "rbtDMY";
            this.rbtDMY.Size = new System.Drawing.Size(14, 13);
            this.rbtDMY.TabIndex = 2;
            this.rbtDMY.UseVisualStyleBackColor = true;
            this.rbtDMY.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // rbtMDY
            // 
            this.rbtMDY.AutoSize = true;
            this.rbtMDY.Location = new System.Drawing.Point(24, 24);
            this.rbtMDY.Name = "rbtMDY";
            this.rbtMDY.Size = new System.Drawing.Size(14, 13);
            this.rbtMDY.TabIndex = 0;
            this.rbtMDY.UseVisualStyleBackColor = true;
            this.rbtMDY.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // rbtYMD
            // 
            this.rbtYMD.AutoSize = true;
            this.rbtYMD.Location = new System.Drawing.Point(96, 24);
            this.rbtYMD.Name = "rbtYMD";
            this.rbtYMD.Size = new System.Drawing.Size(14, 13);
            this.rbtYMD.TabIndex = 1;
            this.rbtYMD.UseVisualStyleBackColor = true;
            this.rbtYMD.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // DVMenuGeneralSDetailUC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpBacklight);
            this.Controls.Add(this.grpBeepSound);
            this.Controls.Add(this.grpContrast);
            this.Controls.Add(this.grpCradleCharge);
            this.Controls.Add(this.grpClockFormat);
            this.Controls.Add(this.grpDateFormat);
            this.Name = "DVMenuGeneralSDetailUC";
            this.grpBacklight.ResumeLayout(false);
            this.grpBacklight.PerformLayout();
            this.grpBeepSound.ResumeLayout(false);
            this.grpBeepSound.PerformLayout();
            this.grpContrast.ResumeLayout(false);
            this.grpContrast.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbrContrast)).EndInit();
            this.grpCradleCharge.ResumeLayout(false);
            this.grpCradleCharge.PerformLayout();
            this.grpClockFormat.ResumeLayout(false);
            this.grpClockFormat.PerformLayout();
            this.grpDateFormat.ResumeLayout(false);
            this.grpDateFormat.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region 지역변수
        /// <summary>
        /// Localized label texts filled by GetStrings and copied onto the controls by SetControls;
        /// they start empty until GetStrings runs.
        /// </summary>
        private string _strTextBeepSound = "";
        private string _strTextBeepOn = "";
        private string _strTextBeepOff = "";
        private string _strTxtBacklight = "";
        private string _strTxtBacklightOn = "";
        private string _strTxtBacklightOff = "";
        private string _strTxtContrast = "";
        private string _strTxtContrastLight = "";
        private string _strTxtContrastDark = "";
        private string _strTxtDateFormat = "";
        private string _strTxtFormatMDY = "";
        private string _strTxtFormatYMD = "";
        private string _strTxtFormatDMY = "";
        private string _strTxtFormatUsePCSettings = "";
        private string _strTxtClockFormat = "";
        private string _strTxtClockFormat12H = "";
        private string _strTxtClockFormat24H = "";

        private string _strTxtCradleCharge = "";
        private string _strTxtCradleChargeOn = "";
        private string _strTxtCradleChargeOff = "";
        #endregion

        #region Controls
        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private IContainer components;
        private SCPGroupBox grpBacklight;
        private RadioButton rbtBacklightOff;
        private RadioButton rbtBacklightOn;
        private SCPGroupBox grpBeepSound;
        private RadioButton rbtBeepSoundOff;
        private RadioButton rbtBeepSoundOn;
        private GroupBox grpContrast;
        private Label lblDark;
        private Label lblLight;
        /// <summary>
        /// Its range is set in SetControls, not here, so it holds 1 to 12 only after
        /// SetEachProfileSettings has run.
        /// </summary>
        private SCPTrackBar trbrContrast;
        private SCPGroupBox grpCradleCharge;
        private RadioButton rbtCradleChargeOff;
        private RadioButton rbtCradleChargeOn;
        private SCPGroupBox grpClockFormat;
        private RadioButton rbt24Hour;
        private RadioButton rbt12Hour;
        private SCPGroupBox grpDateFormat;
        /// <summary>
        /// Sits inside grpDateFormat and is also listed on its own in the group apply list.
        /// </summary>
        private SCPCheckBox chkUsePCSettings;
        private RadioButton rbtDMY;
        private RadioButton rbtMDY;
        private RadioButton rbtYMD;
        #endregion


    }
    #endregion
}
