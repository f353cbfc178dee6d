/*
 * Keeps the whole configuration as one OptionData graph in memory, read from and written to an XML
 * file with DataContractSerializer. Load must come first: it records the file name that Save later
 * writes to, and a missing file leaves the empty defaults in place and returns NotFound. Stored
 * objects handed in or out pass through Copy, a serialize-and-read round trip, so a caller never
 * holds the cached instances and its changes reach the cache only through a Set or Add. Folders
 * are keyed by uiType, mail and FTP profiles by uiProfileId, and devices by strDeviceName, each
 * searched linearly.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;

namespace OptionManagement
{
	/// <summary>
	/// The whole configuration as it is kept in the options file.
	/// </summary>
	[Serializable]
	public class OptionData
	{
		/// <summary>
		/// Holds CfgFdFolder entries in insertion order; they are sorted only in the copies that
		/// GetCfgFdFolderList returns.
		/// </summary>
		public ArrayList arrFdFolder = new ArrayList();
		public CfgFdFolderDesign clsFdFolderDesign = new CfgFdFolderDesign();
		public ArrayList arrMfEmailProfile = new ArrayList();
		public ArrayList arrMfFTPProfile = new ArrayList();
		public CfgMfPopSmtpAddress clsMfPopSmtpAddress = new CfgMfPopSmtpAddress();
		public CfgWfGeneral clsWfGeneral = new CfgWfGeneral();
		public CfgWfDownload clsWfDownload = new CfgWfDownload();
		public CfgWfDirectRecording clsWfDirectRecording = new CfgWfDirectRecording();
		public CfgWfAutoCollection clsWfAutoCollection = new CfgWfAutoCollection();
		public CfgWfAuthorRule clsWfAuthorRule = new CfgWfAuthorRule();
		public CfgWfRouting clsWfRouting = new CfgWfRouting();
		public CfgWfNotification clsWfNotification = new CfgWfNotification();
		public ArrayList arrDvDevice = new ArrayList();
		/// <summary>
		/// Read only through GetDefaultCfgDvDevice; SetCfgDvDevice writes to arrDvDevice alone.
		/// </summary>
		public ArrayList arrDvDefaultDevice = new ArrayList();
	}

	/// <summary>
	/// Holds the configuration in memory; loads it from and saves it to the XML options file.
	/// Every Get hands out a copy, every Set stores a copy.
	/// </summary>
	public class CacheOptionManager : IOptionManager
	{
		/// <summary>
		/// Every concrete type that can sit in an ArrayList or in a base-typed member must be
		/// listed here, otherwise DataContractSerializer rejects it on write and cannot resolve it
		/// on read.
		/// </summary>
		private static readonly Type[] KnownTypes = {
			typeof(CfgFdFolder), typeof(CfgFdFolderMail), typeof(CfgFdFolderFtp), typeof(CfgFdFolderDesign),
			typeof(CfgMfEmailProfile), typeof(CfgMfFTPProfile), typeof(CfgMfMailAddress), typeof(CfgMfPopSmtpAddress),
			typeof(CfgWfRule), typeof(CfgWfRouting), typeof(CfgWfAutoCollection), typeof(CfgWfAuthorRule), typeof(CfgWfAuthorRuleDetail),
			typeof(CfgWfDirectRecording), typeof(CfgWfDownload), typeof(CfgWfGeneral), typeof(CfgWfFTPInfo), typeof(CfgWfMailAddressInfo), typeof(CfgWfNotification),
			typeof(CfgDvDevice), typeof(CfgDvElement), typeof(CfgDvElmtBasic), typeof(CfgDvFolderBasic), typeof(CfgDvElmtGeneral),
			typeof(CfgDvElmtRecording), typeof(CfgDvElmtDisplay), typeof(CfgDvElmtTmpJobData), typeof(CfgDvId),
			typeof(CfgDvElmtFolder), typeof(CfgDvFolder) };

		private OptionData _objData = new OptionData();
		private string _strFileName;

		public bool MtCheck { get; set; }

		public string FileName
		{
			get { return _strFileName; }
		}

		public Return Load(string strFileName)
		{
			// The name is kept even when the file is missing, so a later Save creates the file at
			// that path.
			_strFileName = strFileName;
			if (!File.Exists(strFileName))
			{
				return Return.NotFound;
			}
			using (XmlReader reader = XmlReader.Create(strFileName))
			{
				// This replaces the whole cache; if ReadObject throws on a file that does not
				// match the contract, the assignment never happens and the previous data stays.
				_objData = (OptionData)Serializer(typeof(OptionData)).ReadObject(reader);
			}
			return Return.Success;
		}

		/// <summary>
		/// Overwrites the file named by the last Load; before any Load the name is null and
		/// XmlWriter.Create throws.
		/// </summary>
		public Return Save()
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			using (XmlWriter writer = XmlWriter.Create(_strFileName, settings))
			{
				Serializer(typeof(OptionData)).WriteObject(writer, _objData);
			}
			return Return.Success;
		}

		private static DataContractSerializer Serializer(Type type)
		{
			// A new serializer is made on each call; the known-type list lets it handle the
			// untyped ArrayList members.
			return new DataContractSerializer(type, KnownTypes);
		}

		/// <summary>
		/// Serializes to memory and reads back using obj's runtime type, so a derived object comes
		/// back as its own type, and only data-contract members survive the copy. Null passes
		/// through unchanged.
		/// </summary>
		private static T Copy<T>(T obj)
		{
			if (obj == null)
			{
				return obj;
			}
			DataContractSerializer serializer = Serializer(obj.GetType());
			using (MemoryStream stream = new MemoryStream())
			{
				serializer.WriteObject(stream, obj);
				stream.Position = 0;
				return (T)serializer.ReadObject(stream);
			}
		}

		/// <summary>
		/// Copies each element in order; null elements stay null.
		/// </summary>
		private static ArrayList CopyList(ArrayList list)
		{
			ArrayList copy = new ArrayList();
			foreach (object obj in list)
			{
				copy.Add(Copy(obj));
			}
			return copy;
		}

		/// <summary>
		/// Returns the index of the first folder with that number, or -1 when none matches.
		/// </summary>
		private int IndexOfFolder(uint uiType)
		{
			for (int i = 0; i < _objData.arrFdFolder.Count; i++)
			{
				if (((CfgFdFolder)_objData.arrFdFolder[i]).uiType == uiType)
				{
					return i;
				}
			}
			return -1;
		}

		// Folder design: custom folders are numbered from 1000, the sub folders from 100000.
		private const uint cCustomSubFolder = 100000;

		/// <summary>
		/// The folder is only made here, not stored; AddCfgFdFolder stores it. Worked example:
		/// stored numbers 1, 1002 and 100003 give a highest value under 100000 of 1002, so the new
		/// folder is 1003. With no number from 1000 up to 99999, the start value 999 yields 1000.
		/// </summary>
		public Return CreateCfgFdFolder(out CfgFdFolder objFolder)
		{
			uint uiType = 999;
			foreach (CfgFdFolder objStored in _objData.arrFdFolder)
			{
				if (objStored.uiType < cCustomSubFolder)
				{
					uiType = Math.Max(uiType, objStored.uiType);
				}
			}
			objFolder = new CfgFdFolder();
			objFolder.uiType = uiType + 1;
			return Return.Success;
		}

		public Return AddCfgFdFolder(CfgFdFolder objFolder)
		{
			// Duplicates are refused with Error, which keeps uiType unique in the list.
			if (IndexOfFolder(objFolder.uiType) >= 0)
			{
				return Return.Error;
			}
			// A copy is stored, so later changes to the caller's object do not reach the cache.
			_objData.arrFdFolder.Add(Copy(objFolder));
			return Return.Success;
		}

		public Return RemoveCfgFdFolder(CfgFdFolder objFolder)
		{
			int index = IndexOfFolder(objFolder.uiType);
			if (index < 0)
			{
				return Return.NotFound;
			}
			// The removal matches by uiType only; the rest of the passed object is not compared.
			_objData.arrFdFolder.RemoveAt(index);
			return Return.Success;
		}

		public Return SetCfgFdFolder(CfgFdFolder objFolder)
		{
			int index = IndexOfFolder(objFolder.uiType);
			if (index < 0)
			{
				return Return.NotFound;
			}
			_objData.arrFdFolder[index] = Copy(objFolder);
			return Return.Success;
		}

		public Return GetCfgFdFolder(uint uiType, out CfgFdFolder objFolder)
		{
			int index = IndexOfFolder(uiType);
			objFolder = index < 0 ? null : Copy((CfgFdFolder)_objData.arrFdFolder[index]);
			return index < 0 ? Return.NotFound : Return.Success;
		}

		public Return GetCfgFdFolder(uint uiType, bool blnWrite, out CfgFdFolder objFolder)
		{
			// blnWrite is ignored; the result is the same as from the two-argument overload.
			return GetCfgFdFolder(uiType, out objFolder);
		}

		// In folder number order: the fixed folders, the custom folders, then the sub folders.
		public Return GetCfgFdFolderList(ref ArrayList aryList)
		{
			// Sorting works on the copies, so the stored list keeps its insertion order, and the
			// caller's old list is replaced by a new ArrayList.
			aryList = new ArrayList(CopyList(_objData.arrFdFolder).Cast<CfgFdFolder>().OrderBy(objFolder => objFolder.uiType).ToArray());
			return Return.Success;
		}

		public Return GetCfgFdFolderDesign(out CfgFdFolderDesign objDesign)
		{
			objDesign = Copy(_objData.clsFdFolderDesign);
			return Return.Success;
		}

		public Return SetCfgFdFolderDesign(CfgFdFolderDesign objDesign)
		{
			_objData.clsFdFolderDesign = Copy(objDesign);
			return Return.Success;
		}

		// Mail and FTP profiles
		private static CfgMfProfile FindProfile(ArrayList aryProfiles, uint uiId)
		{
			// Each list is cast element by element to CfgMfProfile; the copy keeps its runtime
			// class, so callers can cast it to CfgMfEmailProfile or CfgMfFTPProfile.
			foreach (CfgMfProfile objStored in aryProfiles)
			{
				if (objStored.uiProfileId == uiId)
				{
					return Copy(objStored);
				}
			}
			return null;
		}

		private static uint ProfileNameToId(ArrayList aryProfiles, string strName)
		{
			foreach (CfgMfProfile objStored in aryProfiles)
			{
				// Names compare ordinally and case-sensitively, and the first match wins.
				if (objStored.strProfileName == strName)
				{
					return objStored.uiProfileId;
				}
			}
			// Returns 0 when no name matches.
			return 0;
		}

		public Return GetCfgMfEmailProfile(uint uiId, out CfgMfEmailProfile objProfile)
		{
			objProfile = (CfgMfEmailProfile)FindProfile(_objData.arrMfEmailProfile, uiId);
			return objProfile == null ? Return.NotFound : Return.Success;
		}

		public int GetCfgMfEmailProfileCount()
		{
			return _objData.arrMfEmailProfile.Count;
		}

		public uint GetCfgMfEmailProfileNameToId(string strName)
		{
			return ProfileNameToId(_objData.arrMfEmailProfile, strName);
		}

		public Return GetCfgMfEmailProfileList(out ArrayList aryList)
		{
			aryList = CopyList(_objData.arrMfEmailProfile);
			return Return.Success;
		}

		public Return GetCfgMfFTPProfile(uint uiId, out CfgMfFTPProfile objProfile)
		{
			objProfile = (CfgMfFTPProfile)FindProfile(_objData.arrMfFTPProfile, uiId);
			return objProfile == null ? Return.NotFound : Return.Success;
		}

		public int GetCfgMfFTPProfileCount()
		{
			return _objData.arrMfFTPProfile.Count;
		}

		public uint GetCfgMfFTPProfileNameToId(string strName)
		{
			return ProfileNameToId(_objData.arrMfFTPProfile, strName);
		}

		public Return GetCfgMfFTPProfileList(out ArrayList aryList)
		{
			aryList = CopyList(_objData.arrMfFTPProfile);
			return Return.Success;
		}

		public Return GetCfgMfPopSmtpAddress(out CfgMfPopSmtpAddress objAddress)
		{
			objAddress = Copy(_objData.clsMfPopSmtpAddress);
			return Return.Success;
		}

		public Return SetCfgMfPopSmtpAddress(CfgMfPopSmtpAddress objAddress)
		{
			_objData.clsMfPopSmtpAddress = Copy(objAddress);
			return Return.Success;
		}

		// Workflow
		public Return GetCfgWfAuthorRule(ref CfgWfAuthorRule objRule)
		{
			// Unlike the other getters this takes a ref argument; whatever the caller passed is
			// replaced by the copy.
			objRule = Copy(_objData.clsWfAuthorRule);
			return Return.Success;
		}

		public Return SetCfgWfAuthorRule(CfgWfAuthorRule objRule)
		{
			_objData.clsWfAuthorRule = Copy(objRule);
			return Return.Success;
		}

		public Return GetCfgWfAutoCollection(out CfgWfAutoCollection objRule)
		{
			objRule = Copy(_objData.clsWfAutoCollection);
			return Return.Success;
		}

		public Return SetCfgWfAutoCollection(CfgWfAutoCollection objRule)
		{
			_objData.clsWfAutoCollection = Copy(objRule);
			return Return.Success;
		}

		public Return GetCfgWfDirectRecording(out CfgWfDirectRecording objRule)
		{
			objRule = Copy(_objData.clsWfDirectRecording);
			return Return.Success;
		}

		public Return SetCfgWfDirectRecording(CfgWfDirectRecording objRule)
		{
			_objData.clsWfDirectRecording = Copy(objRule);
			return Return.Success;
		}

		public Return GetCfgWfDownload(out CfgWfDownload objRule)
		{
			objRule = Copy(_objData.clsWfDownload);
			return Return.Success;
		}

		public Return SetCfgWfDownload(CfgWfDownload objRule)
		{
			_objData.clsWfDownload = Copy(objRule);
			return Return.Success;
		}

		public Return GetCfgWfGeneral(out CfgWfGeneral objGeneral)
		{
			// The cache has no setter for the general settings, so they change only through Load.
			objGeneral = Copy(_objData.clsWfGeneral);
			return Return.Success;
		}

		public Return GetCfgWfRouting(out CfgWfRouting objRouting)
		{
			objRouting = Copy(_objData.clsWfRouting);
			return Return.Success;
		}

		public Return SetCfgWfRouting(CfgWfRouting objRouting)
		{
			_objData.clsWfRouting = Copy(objRouting);
			return Return.Success;
		}

		public Return GetCfgWfNotification(out CfgWfNotification objNotification)
		{
			objNotification = Copy(_objData.clsWfNotification);
			return Return.Success;
		}

		public Return SetCfgWfNotification(CfgWfNotification objNotification)
		{
			_objData.clsWfNotification = Copy(objNotification);
			return Return.Success;
		}

		// Devices
		private static Return FindDevice(ArrayList aryDevices, string strDeviceName, out CfgDvDevice objDevice)
		{
			// Finds the first device with exactly that name; both the edited list and the default
			// list are searched this way.
			foreach (CfgDvDevice objStored in aryDevices)
			{
				if (objStored.strDeviceName == strDeviceName)
				{
					objDevice = Copy(objStored);
					return Return.Success;
				}
			}
			objDevice = null;
			return Return.NotFound;
		}

		public ArrayList GetCfgDvDeviceNames()
		{
			ArrayList aryNames = new ArrayList();
			foreach (CfgDvDevice objStored in _objData.arrDvDevice)
			{
				// The strings are returned directly, in stored order, since they cannot be changed
				// through the list.
				aryNames.Add(objStored.strDeviceName);
			}
			return aryNames;
		}

		public Return GetCfgDvDevice(string strDeviceName, out CfgDvDevice objDevice)
		{
			return FindDevice(_objData.arrDvDevice, strDeviceName, out objDevice);
		}

		public Return GetDefaultCfgDvDevice(string strDeviceName, out CfgDvDevice objDevice)
		{
			return FindDevice(_objData.arrDvDefaultDevice, strDeviceName, out objDevice);
		}

		public Return SetCfgDvDevice(CfgDvDevice objDevice)
		{
			// The device is replaced in place, keeping its position; a name not already stored is
			// not added and returns NotFound.
			for (int i = 0; i < _objData.arrDvDevice.Count; i++)
			{
				if (((CfgDvDevice)_objData.arrDvDevice[i]).strDeviceName == objDevice.strDeviceName)
				{
					_objData.arrDvDevice[i] = Copy(objDevice);
					return Return.Success;
				}
			}
			return Return.NotFound;
		}
	}
}
