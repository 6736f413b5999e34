/*
 * Serves page counts, resolved image paths and per-page markup strings for one image record
 * through IImageInformation. It delegates to an image manager and to the markup manager obtained
 * from it when the object is built. Markup reads, writes, locks and timestamps are all keyed by
 * the same record and page number.
 */
using System;
using VELRONOR;

namespace Midania.BusinessLogic
{
    public class TypedRecordSetImageInformation : IImageInformation
    {
        private VELRONOR.IImageRecord m_ImageRecord;
        private VELRONOR.IImageManager m_ImageManager;
        private VELRONOR.IMarkupManager m_MarkupManager;
        private ImageLabelInformation m_ImageLabelInformation;

        /// <summary>
        /// Fetches the markup manager once here, so imgMgr must be non-null and every markup call
        /// goes through that same manager.
        /// </summary>
        public TypedRecordSetImageInformation(VELRONOR.IImageRecord imgRec, VELRONOR.IImageManager imgMgr, ImageLabelInformation imageLabelInfo)
        {
            m_ImageRecord = imgRec;
            m_ImageManager = imgMgr;
            m_ImageLabelInformation = imageLabelInfo;
            m_MarkupManager = m_ImageManager.GetMarkupManager();
        }

        public int GetNumPages()
        {
            // Grab the number of pages on the document
            return m_ImageRecord.NumPages;
        }

        /// <summary>
        /// Resolves the page through the image manager and returns only the best path, discarding
        /// the physical page and diagnostics. GetImagePhysicalPage repeats the same resolution to
        /// get its value.
        /// </summary>
        public string GetImageSourceURL(int pageNumber)
        {
            string bestPath = string.Empty;
            int physicalPageNumber = 0;

            string diagnostics = string.Empty;
            m_ImageManager.ResolvePathForImage(m_ImageRecord, pageNumber, out bestPath, out physicalPageNumber, out diagnostics, null);

            return bestPath;
        }

        public int GetImagePhysicalPage(int pageNumber)
        {
            string bestPath = string.Empty;
            int physicalPageNumber = 0;

            string diagnostics = string.Empty;
            m_ImageManager.ResolvePathForImage(m_ImageRecord, pageNumber, out bestPath, out physicalPageNumber, out diagnostics, null);

            return physicalPageNumber;
        }

        public bool GetMarkupExists(int pageNumber)
        {
            return m_MarkupManager.ImageHasMarkups(m_ImageRecord, pageNumber);
        }

        /// <summary>
        /// Returns an empty string when the page has no markups, so an absent markup looks the same
        /// as an empty stored string.
        /// </summary>
        public string GetMarkupData(int pageNumber)
        {
            string markupData = string.Empty;

            if (GetMarkupExists(pageNumber))
            {
                VELRONOR.IMarkupContainer markupContainer = m_MarkupManager.GetMarkupsForImage(m_ImageRecord, pageNumber);
                markupData = markupContainer.MarkupStr;
            }

            return markupData;
        }

        /// <summary>
        /// Updates the existing container when the page already has markups, or starts from a new
        /// one otherwise. It then writes the container back with OW_AlwaysOverwrite as the
        /// stale-overwrite behavior.
        /// </summary>
        public void SaveMarkupData(string markupData, int pageNumber)
        {
            VELRONOR.IMarkupContainer markupContainer = null;

            if (GetMarkupExists(pageNumber))
            {
                markupContainer = m_MarkupManager.GetMarkupsForImage(m_ImageRecord, pageNumber);
            }
            else
            {
                markupContainer = m_MarkupManager.GetNewMarkups();
            }

            markupContainer.MarkupStr = markupData;

            m_MarkupManager.SetMarkupsForImage(m_ImageRecord, pageNumber, markupContainer, VELRONOR.StaleOverwriteBehaviorEnum.OW_AlwaysOverwrite);
        }


        /// <summary>
        /// Any exception from the lock call is caught and reported as false, with no detail kept;
        /// UnLockMarkups follows the same pattern.
        /// </summary>
        public bool LockMarkups(int pageNumber)
        {
            bool success = false;

            try
            {
                m_MarkupManager.LockMarkupsForImage(m_ImageRecord, pageNumber);
                success = true;
            }
            catch (Exception)
            {
            }

            return success;
        }

        public bool UnLockMarkups(int pageNumber)
        {
            bool success = false;

            try
            {
                m_MarkupManager.UnLockMarkupsForImage(m_ImageRecord, pageNumber);
                success = true;
            }
            catch (Exception)
            {
            }

            return success;
        }

        public bool IsMarkupLocked(int pageNumber)
        {
            return m_MarkupManager.AreMarkupsLockedForImage(m_ImageRecord, pageNumber);
        }

        public DateTime GetMarkupLastWriteDateTime(int pageNumber)
        {
            return m_MarkupManager.GetMarkupLastWriteTimeStamp(m_ImageRecord, pageNumber);
        }

        public ImageLabelInformation GetImageLabelInformation()
        {
            return m_ImageLabelInformation;
        }
    }
}
