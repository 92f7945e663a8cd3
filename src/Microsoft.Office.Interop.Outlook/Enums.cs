/*
 * Declares the enumerations that the event interfaces and object model use to pass modes, kinds
 * and folder choices as integers. Every member has an explicit value, so declaration order never
 * changes a number, and gaps in the sequence are deliberate. OlContextMenu is the type of the
 * ContextMenuClose argument, and OlDisplayMode is the type of the Explorer DisplayModeChange
 * argument. Several enums do not define zero, so default(T) for them is not a named member.
 */
namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// The values are separate bits, so they can be combined: Shift plus Ctrl is 1 | 2 = 3. Because
    /// the enum has no Flags attribute, ToString on 3 prints "3" rather than the member names.
    /// </summary>
    public enum OlShiftState
    {
        olShiftStateShiftMask = 1,
        olShiftStateCtrlMask = 2,
        olShiftStateAltMask = 4
    }

    /// <summary>
    /// Like the shift masks, the button values 1, 2 and 4 are distinct bits, so several buttons can
    /// be combined in one value with OR.
    /// </summary>
    public enum OlMouseButton
    {
        olMouseButtonLeft = 1,
        olMouseButtonRight = 2,
        olMouseButtonMiddle = 4
    }

    /// <summary>
    /// The values start at 0, so olSave is the default for an uninitialised field of this type.
    /// </summary>
    public enum OlInspectorClose
    {
        olSave = 0,
        olDiscard = 1,
        olPromptForSave = 2
    }

    public enum OlUnifiedGroupFolderType
    {
        olGroupMailFolder = 0,
        olGroupCalendarFolder = 1
    }

    public enum OlAlwaysDeleteConversation
    {
        olDoNotDelete = 0,
        olAlwaysDelete = 1,
        olAlwaysDeleteUnsupported = 2
    }

    public enum OlMarkInterval
    {
        olMarkToday = 0,
        olMarkTomorrow = 1,
        olMarkThisWeek = 2,
        olMarkNextWeek = 3,
        olMarkNoDate = 4,
        olMarkComplete = 5
    }

    public enum OlViewSaveOption
    {
        olViewSaveOptionThisFolderEveryone = 0,
        olViewSaveOptionThisFolderOnlyMe = 1,
        olViewSaveOptionAllFoldersOfType = 2
    }

    /// <summary>
    /// The values start at 1, so default(OlUnifiedGroupType) is 0, which no member names, and
    /// Enum.IsDefined returns false for it.
    /// </summary>
    public enum OlUnifiedGroupType
    {
        PrivateGroup = 1,
        PublicGroup = 2
    }

    public enum OlTaskResponse
    {
        olTaskSimple = 0,
        olTaskAssign = 1,
        olTaskAccept = 2,
        olTaskDecline = 3
    }

    public enum OlSpecialFolders
    {
        olSpecialFolderAllTasks = 0,
        olSpecialFolderReminders = 1
    }

    /// <summary>
    /// The members are not in numeric order; for example, 53 to 57 come before 28. The values also
    /// skip numbers such as 3, 6 and 143, so code must not assume a contiguous range or use a
    /// member's position in the list.
    /// </summary>
    public enum OlObjectClass
    {
        /// <summary>
        /// olApplication is 0, so default(OlObjectClass) equals olApplication.
        /// </summary>
        olApplication = 0,
        olNamespace = 1,
        olFolder = 2,
        olRecipient = 4,
        olAttachment = 5,
        olAddressList = 7,
        olAddressEntry = 8,
        olFolders = 15,
        olItems = 16,
        olRecipients = 17,
        olAttachments = 18,
        olAddressLists = 20,
        olAddressEntries = 21,
        olAppointment = 26,
        olMeetingRequest = 53,
        olMeetingCancellation = 54,
        olMeetingResponseNegative = 55,
        olMeetingResponsePositive = 56,
        olMeetingResponseTentative = 57,
        olRecurrencePattern = 28,
        olExceptions = 29,
        olException = 30,
        olAction = 32,
        olActions = 33,
        olExplorer = 34,
        olInspector = 35,
        olPages = 36,
        olFormDescription = 37,
        olUserProperties = 38,
        olUserProperty = 39,
        olContact = 40,
        olDocument = 41,
        olJournal = 42,
        olMail = 43,
        olNote = 44,
        olPost = 45,
        olReport = 46,
        olRemote = 47,
        olTask = 48,
        olTaskRequest = 49,
        olTaskRequestUpdate = 50,
        olTaskRequestAccept = 51,
        olTaskRequestDecline = 52,
        olExplorers = 60,
        olInspectors = 61,
        olPanes = 62,
        olOutlookBarPane = 63,
        olOutlookBarStorage = 64,
        olOutlookBarGroups = 65,
        olOutlookBarGroup = 66,
        olOutlookBarShortcuts = 67,
        olOutlookBarShortcut = 68,
        olDistributionList = 69,
        olPropertyPageSite = 70,
        olPropertyPages = 71,
        olSyncObject = 72,
        olSyncObjects = 73,
        olSelection = 74,
        olLink = 75,
        olLinks = 76,
        olSearch = 77,
        olResults = 78,
        olViews = 79,
        olView = 80,
        olItemProperties = 98,
        olItemProperty = 99,
        olReminders = 100,
        olReminder = 101,
        olConflict = 102,
        olConflicts = 103,
        olSharing = 104,
        olAccount = 105,
        olAccounts = 106,
        olStore = 107,
        olStores = 108,
        olSelectNamesDialog = 109,
        olExchangeUser = 110,
        olExchangeDistributionList = 111,
        olPropertyAccessor = 112,
        olStorageItem = 113,
        olRules = 114,
        olRule = 115,
        olRuleActions = 116,
        olRuleAction = 117,
        olMoveOrCopyRuleAction = 118,
        olSendRuleAction = 119,
        olTable = 120,
        olRow = 121,
        olAssignToCategoryRuleAction = 122,
        olPlaySoundRuleAction = 123,
        olMarkAsTaskRuleAction = 124,
        olNewItemAlertRuleAction = 125,
        olRuleConditions = 126,
        olRuleCondition = 127,
        olImportanceRuleCondition = 128,
        olFormRegion = 129,
        olCategoryRuleCondition = 130,
        olFormNameRuleCondition = 131,
        olFromRuleCondition = 132,
        olSenderInAddressListRuleCondition = 133,
        olTextRuleCondition = 134,
        olAccountRuleCondition = 135,
        olClassTableView = 136,
        olClassIconView = 137,
        olClassCardView = 138,
        olClassCalendarView = 139,
        olClassTimeLineView = 140,
        olViewFields = 141,
        olViewField = 142,
        olOrderField = 144,
        olOrderFields = 145,
        olViewFont = 146,
        olAutoFormatRule = 147,
        olAutoFormatRules = 148,
        olColumnFormat = 149,
        olColumns = 150,
        olCalendarSharing = 151,
        olCategory = 152,
        olCategories = 153,
        olColumn = 154,
        olClassNavigationPane = 155,
        olNavigationModules = 156,
        olNavigationModule = 157,
        olMailModule = 158,
        olCalendarModule = 159,
        olContactsModule = 160,
        olTasksModule = 161,
        olJournalModule = 162,
        olNotesModule = 163,
        olNavigationGroups = 164,
        olNavigationGroup = 165,
        olNavigationFolders = 166,
        olNavigationFolder = 167,
        olClassBusinessCardView = 168,
        olAttachmentSelection = 169,
        olAddressRuleCondition = 170,
        olUserDefinedProperty = 171,
        olUserDefinedProperties = 172,
        olFromRssFeedRuleCondition = 173,
        olClassTimeZone = 174,
        olClassTimeZones = 175,
        olMobile = 176,
        olSolutionsModule = 177,
        olConversation = 178,
        olSimpleItems = 179,
        olOutspace = 180,
        olMeetingForwardNotification = 181,
        olConversationHeader = 182,
        olClassPeopleView = 183,
        olClassThreadView = 184,
        olPreviewPane = 185,
        olSensitivityRuleCondition = 186,
        olClassMessageListView = 187,
        olClassSearchView = 188
    }

    /// <summary>
    /// This is the type of the Explorer DisplayModeChange argument, and its three values run from 0
    /// to 2.
    /// </summary>
    public enum OlDisplayMode
    {
        olDisplayModeNormal = 0,
        olDisplayModePortraitView = 1,
        olDisplayModePortraitReadingPane = 2
    }

    /// <summary>
    /// The numbering starts at 3 and has gaps, such as 7 and 8, 14 and 15, and 17, so
    /// default(OlDefaultFolders), which is 0, and those missing numbers name no folder.
    /// </summary>
    public enum OlDefaultFolders
    {
        olFolderDeletedItems = 3,
        olFolderOutbox = 4,
        olFolderSentMail = 5,
        olFolderInbox = 6,
        olFolderCalendar = 9,
        olFolderContacts = 10,
        olFolderJournal = 11,
        olFolderNotes = 12,
        olFolderTasks = 13,
        olFolderDrafts = 16,
        olPublicFoldersAllPublicFolders = 18,
        olFolderConflicts = 19,
        olFolderSyncIssues = 20,
        olFolderLocalFailures = 21,
        olFolderServerFailures = 22,
        olFolderJunk = 23,
        olFolderRssFeeds = 25,
        olFolderToDo = 28,
        olFolderManagedEmail = 29,
        olFolderSuggestedContacts = 30
    }

    /// <summary>
    /// ContextMenuClose passes one of these values. Values 0 to 5 line up one to one with the six
    /// context-menu display events in ApplicationEvents_11.
    /// </summary>
    public enum OlContextMenu
    {
        olItemContextMenu = 0,
        olViewContextMenu = 1,
        olFolderContextMenu = 2,
        olAttachmentContextMenu = 3,
        olStoreContextMenu = 4,
        olShortcutContextMenu = 5
    }
}
