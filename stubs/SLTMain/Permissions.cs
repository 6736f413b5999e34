// Stand-in for the SLTMain COM library (the case server): the remote permissions of a user
// (Permissions, IPermissions) and the rights they are asked about (RemotePermissionEnum).
using System;
using System.Collections.Generic;

namespace SLTMain
{
    /// <summary>The rights of the current user, in a case or on the server.</summary>
    public interface IPermissions
    {
        bool HasRight(RemotePermissionEnum right);
    }

    /// <summary>The rights of the current user (CaseInformation.Permissions, Cases.Permissions).</summary>
    public class Permissions : IPermissions
    {
        private readonly HashSet<string> m_Rights;

        // rights: RemotePermissionEnum names; "*" stands for all rights.
        internal Permissions(IEnumerable<string> rights)
        {
            m_Rights = new HashSet<string>(rights, StringComparer.OrdinalIgnoreCase);
        }

        public bool HasRight(RemotePermissionEnum right)
        {
            return m_Rights.Contains("*") || m_Rights.Contains(right.ToString());
        }
    }

    /// <summary>The rights a user can hold; each right once.</summary>
    public enum RemotePermissionEnum
    {
        // core database: grid, form, editing
        PermCoreTableDataView = 1,
        rpOpenDBGrid = 2,
        rpOpenEditForm = 3,
        PermCoreTableDataAdd = 4,
        PermCoreTableDataDelete = 5,
        rpEditDatabase = 6,
        PermCoreTableDataSearch = 7,
        rpHotfact = 8,
        rpViewOtherHotfact = 9,
        RemoteFormSwitchViews = 10,
        PermCoreAdminRows = 11,
        rpTally = 12,
        rpSetEffects = 13,
        rpSetLeapline = 14,
        rpBatchMultiEntry = 15,
        rpViewEventLinks = 16,
        eViewRawData = 17,
        rpDocTagging = 18,
        remPerm_AddTag = 19,
        remPerm_ModifySuggestions = 20,

        // document collections (document repositories)
        PermDocumentViewRepository = 30,
        rpOpenDocCollEditForm = 31,
        RemoteFormCanAdd = 32,
        rpEditDocColl = 33,
        rpDocCollHotfact = 34,
        RemoteFormDocCollSwitchViews = 35,
        PermDocumentViewRepositoryDocRepSearchText = 36,
        PermDocumentViewPeopleEx = 37,
        PermDocumentViewEventEx = 38,
        PermLinkedDocCollViewColumn = 39,

        // transcripts and text search
        PermTranscriptView = 50,
        PermTranscriptViewBlitzSearchText = 51,
        PermTranscriptViewRepository = 52,
        enPerformTranscriptLinkActions = 53,
        enViewDocDetail = 54,
        enViewRedlines = 55,
        PermTranscriptRename = 56,
        PermTranscriptDelete = 57,
        PermTranscriptLoad = 58,

        // notes
        enViewNotes = 60,
        rpNoteManage = 61,
        DELETE_NOTE = 62,
        DELETE_OTHERS_NOTE = 63,
        EDIT_OTHERS_NOTE = 64,
        EDIT_OTHERS_HOTFACT = 65,

        // OCR, images, markups, e-documents
        PermOcrRead = 70,
        enOcrBaseZoom = 71,
        rpViewImage = 72,
        remImageMarkup = 73,
        remImageMarkupView = 74,
        remImageMarkupPrint = 75,
        remImageMarkupFilter = 76,
        remImageMarkupLock = 77,
        remScanInterrogatoryMaster = 78,
        VIEWUNREDACTED = 79,
        ANNOTATIONS = 80,
        VIEW_ALL_NOTES = 81,
        UPDATE_ALL_NOTES = 82,
        DELETE_ALL_NOTES = 83,
        rpViewEDocs = 84,
        enHasDocPreview = 85,
        Image_Search = 86,
        Contextual_Search = 87,

        // case organizer
        PermCaseViewOrganizer = 90,
        Case_Organizer_Link = 91,
        Case_Organizer_Link_image = 92,

        // review sets
        PermReviewSetViewAll = 100,
        PermReviewSetEdit = 101,

        // alerts and events
        spriCaseAlertEventsAccess = 110,
        spriCaseAlertsEdit = 111,
        spriCaseAlertsDelete = 112,
        spriGlobalAlertsAccess = 113,
        spriGlobalAlertsEdit = 114,
        spriGlobalAlertsDelete = 115,

        // administration
        PermSvrAdmin = 120,
        PermSvrStatus = 121,
        RemotePermAdminNetStatus = 122,
        ePermissionRemoteAdministerLoginStatus = 123,
        PermSvrMessageUsers = 124,
        PermCaseSetTimeOut = 125,
        PermSvrAdminLockCaseViewingFromUsers = 126,
        PermSvrAdminSetSessionLimitAll = 127,
        PermSvrAdminSetDateFormat = 128,
        PermUserChangePassword = 129,
        PermImageAdminSettings = 130,
        spriCanAccessVersionAbout = 131,
        spriControlPanelCaseAccess = 132,
        spriViewApplicationLog = 133
    }
}
