namespace OptionManagement
{
	/// <summary>
	/// Number of a built-in folder of the Folder Design page (CfgFdFolder.uiType, tree node Tag,
	/// key of the property table). Numbers 1-19 are the DM (author) folders and 101-124 the TM
	/// (transcriptionist) ones; custom folders are numbered from cCUSTOMFOLDER (1000) on.
	/// The pages name the same folder in several ways, so most values have several names; no
	/// switch of the pages uses two names of one value.
	/// </summary>
	public enum FolderType : uint
	{
		// Returned by GetTopParentFolderType when no fixed parent is found.
		Non = 0,

		// DM dictation tray: parent of the DM custom folders (_hstProperties[1u], 13.cs:666).
		Dictation = 1,
		CspgDLTray = Dictation,
		FolderDm = Dictation,
		GeneralFolderF = Dictation,
		cDMALLFOLDER = Dictation,
		User = Dictation,

		// DM download tray, parent of folders A-G.
		Download = 2,
		DownloadTray = Download,
		FolderDmSystem = Download,
		BasicFolderM = Download,
		DM = Download,

		// DM folders A-G (3-9, the loops of 14.cs:940/1045 and RuleSettingDialogForm).
		ABlock = 3,
		DocumentManagementCompletedTray = ABlock,
		FolderDmTray = ABlock,
		BasicFolderBD = ABlock,
		PublicFolder1 = ABlock,
		OutgoingMessage = ABlock,
		DM_Inbox = ABlock,
		cDMAFOLDER = ABlock,

		BBlock = 4,
		RegisterTray = BBlock,
		FolderDmSend = BBlock,
		BasicFolderOlymBasic = BBlock,
		PublicFolder2 = BBlock,
		SentMessage = BBlock,
		DM_Outbox = BBlock,

		CBlock = 5,
		LinkTray = CBlock,
		FolderDmAppend = CBlock,
		BasicFolderOlymBranch = CBlock,
		PublicFolder3 = CBlock,
		NotArrivalMessage = CBlock,
		DM_Finished = CBlock,

		DBlock = 6,
		SendListTray = DBlock,
		FolderDmMail = DBlock,
		BasicFolderShared = DBlock,
		Template = DBlock,
		IncomingMessage = DBlock,
		DM_SentItems = DBlock,

		EBlock = 7,
		DmFdBackupTray = EBlock,
		FolderDmFax = EBlock,
		BasicFolderEV = EBlock,
		TemplatePaper = EBlock,
		IncomingMailMessage = EBlock,
		DM_Forwarded = EBlock,

		FBlock = 8,
		TransferTray = FBlock,
		FolderDmMono = FBlock,
		BasicFolderFW = FBlock,
		TrashBox = FBlock,
		DM_Dictation = FBlock,

		GBlock = 9,
		PublicConfirmationTray = GBlock,
		FolderDmColor = GBlock,
		DMLimitedFoldE = GBlock,
		DocumentSendFolder = GBlock,
		Multi = GBlock,
		DM_Attachiment = GBlock,
		cDMGFOLDER = GBlock,

		// DM other (recording) tray; its custom children are FdrPrpOtherTraySubClass.
		Others = 10,
		RecordingTray = Others,
		FolderDmDovin = Others,
		DMOtherTrayA = Others,
		cOTHERBASKETTRAY = Others,
		TMInbox = Others,

		// DM outbox (11) with its e-mail (12) and FTP (13) outboxes.
		Outbox = 11,
		OutBox = Outbox,
		FolderDmNNr = Outbox,
		FromEmail = Outbox,
		CG_Recycle_scan = Outbox,

		WordProcessConvert = 12,
		DocumentManagementCompletedBox = WordProcessConvert,
		FolderDmDictaNet = WordProcessConvert,
		FromCustomEmail = WordProcessConvert,
		Shared = WordProcessConvert,

		TranscriptionPostMessage = 13,
		DmCspgExceptBox = TranscriptionPostMessage,
		FolderDmDss = TranscriptionPostMessage,
		FromFTP = TranscriptionPostMessage,
		CG_Custom_DM = TranscriptionPostMessage,

		// DM finished folders (FdrPrpFinishedClass).
		Finished = 14,
		CheckList = Finished,
		FolderDmInboxAll = Finished,
		FinishedDMList = Finished,
		CG_Custom_OT = Finished,

		WordProcessConvertSave = 15,
		CspgExclusion = WordProcessConvertSave,
		FolderDmTranscript = WordProcessConvertSave,
		DataArchive = WordProcessConvertSave,
		CG_CustomSub_OT = WordProcessConvertSave,

		// DM backup tray (16) and cleaning (recycle) box (17).
		Backup = 16,
		BackupTray = Backup,
		FolderDmInboxSpeech = Backup,
		Publish = Backup,
		CG_CustomSub_DM = Backup,

		EmailBackup = 17,
		CleaningBox = EmailBackup,
		FolderDmInboxNew = EmailBackup,
		TrashBox12 = EmailBackup,
		CG_Recycle = EmailBackup,

		// DM document tray (18) and my-document tray (19).
		Document = 18,
		PatentDocumentTray = Document,
		FolderDmInboxMail = Document,
		FromMfp = Document,
		CG_Recycle_profile = Document,

		MyDocument = 19,
		OverseaPatentDocumentTray = MyDocument,
		FolderDmInboxFax = MyDocument,
		FromRemoteScan = MyDocument,
		CG_CustomSub_TM = MyDocument,

		// TM transcription tray: parent of the TM custom folders (_hstProperties[101u], 13.cs:814).
		DictationCustom = 101,
		DLTray = DictationCustom,
		FolderTm = DictationCustom,
		TMGeneralBoxF = DictationCustom,
		OT_AttachFile = DictationCustom,

		// TM download tray, parent of TM folders A-G.
		DownloadCustom = 102,
		DownloadTrayTm = DownloadCustom,
		TMDownloadTray = DownloadCustom,
		TM_DownloadTray = DownloadCustom,
		FolderTmSystem = DownloadCustom,
		TMSentOutFolderD = DownloadCustom,
		TM = DownloadCustom,

		// TM folders A-G (103-109).
		ABlockCustom = 103,
		DocumentManagementCompletedTrayTm = ABlockCustom,
		FolderTmTray = ABlockCustom,
		TMInboxA = ABlockCustom,
		TMPublicFolder1 = ABlockCustom,
		TM_OutgoingMessage = ABlockCustom,
		TM_Tray_Outbox = ABlockCustom,

		BBlockCustom = 104,
		RegisterTrayTm = BBlockCustom,
		FolderTmSend = BBlockCustom,
		TMReturnedB = BBlockCustom,
		TMPublicFolder2 = BBlockCustom,
		TM_SentMessage = BBlockCustom,
		TM_Tray_Finished = BBlockCustom,

		CBlockCustom = 105,
		LinkTrayTm = CBlockCustom,
		FolderTmAppend = CBlockCustom,
		TMToninTrayI = CBlockCustom,
		TMPublicFolder3 = CBlockCustom,
		TM_NotArrivalMessage = CBlockCustom,
		TM_Tray_WordProcessed = CBlockCustom,

		DBlockCustom = 106,
		SendListTrayTm = DBlockCustom,
		FolderTmMail = DBlockCustom,
		TMPretypistTrayG = DBlockCustom,
		TMTemplate = DBlockCustom,
		TM_RcvFolder = DBlockCustom,
		TM_Tray_SentItems = DBlockCustom,

		EBlockCustom = 107,
		ProofreadingInProgressTrayTm = EBlockCustom,
		FolderTmFax = EBlockCustom,
		TMOnTypistTrayE2 = EBlockCustom,
		TMTemplatePaper = EBlockCustom,
		TM_PollingFolder = EBlockCustom,
		TM_Tray_Forwarded = EBlockCustom,

		FBlockCustom = 108,
		TransferTrayTm = FBlockCustom,
		FolderTmMono = FBlockCustom,
		TMAuthorCheckTrayR2 = FBlockCustom,
		TMTrashBox = FBlockCustom,
		TM_TrashBox = FBlockCustom,
		TM_Tray_Recognized = FBlockCustom,

		GBlockCustom = 109,
		PublicConfirmationTrayTm = GBlockCustom,
		FolderTmColor = GBlockCustom,
		TMLimitedBoxE1 = GBlockCustom,
		TMDocumentSendFolder = GBlockCustom,
		TM_SendingMessage = GBlockCustom,
		TM_Tray_Attachiment = GBlockCustom,

		// TM inbox (FdrPrpTmInboxClass); its custom children are FdrPrpTmInboxSubClass.
		Inbox = 110,
		InboxTm = Inbox,
		FolderTmInboxNNr = Inbox,
		TMOtherTrayA = Inbox,
		TM_Inbox_sub = Inbox,
		cTMINBOXTRAY = Inbox,

		// TM outbox (111) with its e-mail (112) and FTP (113) outboxes.
		OutboxCustom = 111,
		OutBoxTm = OutboxCustom,
		FolderTmNNr = OutboxCustom,
		TMFromEmail = OutboxCustom,
		TM_Inbox = OutboxCustom,

		WordProcessConvertCustom = 112,
		ProofreadingOutBox = WordProcessConvertCustom,
		FolderTmDictaNet = WordProcessConvertCustom,
		TMFromCustomEmail = WordProcessConvertCustom,
		TM_Outbox = WordProcessConvertCustom,

		TranscriptionPostMessageCustom = 113,
		ProofreadingCompletedBox = TranscriptionPostMessageCustom,
		FolderTmDss = TranscriptionPostMessageCustom,
		TMFromFTP = TranscriptionPostMessageCustom,
		TM_WordProcessed = TranscriptionPostMessageCustom,

		// TM finished folders (FdrPrpFinishedClass).
		FinishedCustom = 114,
		TmCheckList = FinishedCustom,
		FolderTmInboxAll = FinishedCustom,
		TMFinishedDMList = FinishedCustom,
		TM_Finished = FinishedCustom,

		WordProcessConvertSaveCustom = 115,
		TmCspgExclusion = WordProcessConvertSaveCustom,
		FolderTmPrintJob = WordProcessConvertSaveCustom,
		TMDataArchive = WordProcessConvertSaveCustom,
		PrintQueue = WordProcessConvertSaveCustom,
		TM_Outbox_sub = WordProcessConvertSaveCustom,

		// TM backup tray (116) and cleaning (recycle) box (117).
		BackupCustom = 116,
		BackupTrayTm = BackupCustom,
		FolderTmInboxSpeech = BackupCustom,
		TMPublish = BackupCustom,
		TM_SentItems = BackupCustom,

		EmailBackupCustom = 117,
		CleaningBoxTm = EmailBackupCustom,
		FolderTmInboxNew = EmailBackupCustom,
		TMTrashBox12 = EmailBackupCustom,
		TM_Recognized = EmailBackupCustom,

		// Third folder of the dictation-tray kind (LoadFolder); never switched on or off.
		DictationSubCustom = 118,
		SeparatorTm = DictationSubCustom,
		FolderTmInboxDovin = DictationSubCustom,
		TM_Attachiment = DictationSubCustom,

		// TM document tray (119) and the folders that follow it: my-document tray (120),
		// outbox (121), e-mail outbox (122), FTP outbox (123), other tray (124).
		DocumentCustom = 119,
		OptionTm = DocumentCustom,
		FolderTmInboxMail = DocumentCustom,
		TMFromMfp = DocumentCustom,
		TM_Finished_sub = DocumentCustom,

		MyDocumentCustom = 120,
		TmDpdListBox = MyDocumentCustom,
		FolderTmInboxFax = MyDocumentCustom,
		TMFromRemoteScan = MyDocumentCustom,
		TM_SentItems_sub = MyDocumentCustom,

		OutBoxCustomSub = 121,
		OutBoxGp = OutBoxCustomSub,
		FolderTmNNrCorrection = OutBoxCustomSub,
		TM_Forward_sub = OutBoxCustomSub,

		WordProcessConvertSubCustom = 122,
		DocumentManagementCompletedBoxGp = WordProcessConvertSubCustom,
		FolderTmDictaNetCorrection = WordProcessConvertSubCustom,
		Smtp = WordProcessConvertSubCustom,
		TM_Recognized_sub = WordProcessConvertSubCustom,

		TranscriptionPostMessageCustomSub = 123,
		ProofreadingCompletedBoxGp = TranscriptionPostMessageCustomSub,
		FolderTmDssCorrection = TranscriptionPostMessageCustomSub,
		Ftp = TranscriptionPostMessageCustomSub,
		CG_Custom_TM = TranscriptionPostMessageCustomSub,

		// TM other tray (FdrPrpOtherTrayClass); the highest built-in number.
		OtherCustom = 124,
		TmDpdListClp = OtherCustom,
		FolderTmTranscript = OtherCustom,
		Forwarded = OtherCustom,
		TM_Forwarded = OtherCustom
	}
}
