/*
 * Carries the outcome of a spreadsheet import to the import message output. It holds which
 * information set was imported, the service's ImportMessage with its counts and row errors, and
 * tables or text describing the failing rows. Every member is a plain get/set property over its
 * own field, with no validation and no defaults beyond null and zero.
 */
namespace TELVENEX.MD.Web.Models
{
    using TELVENEX.Entity;
    using QMFrameWork.InfoValidate;
    using System.Collections.Generic;
    using System.Data;

    public class ImportMessageModel
    {
        private string _infoName;
        private int _totalRecordCount;
        /// <summary>
        /// Holds the service result; LineController reads failureNum, insertNum, updateNum and
        /// Errors from this type.
        /// </summary>
        private ImportMessage _Message;
        /// <summary>
        /// In LineController this is the deduplicated import table, with the service's messages
        /// written into InfoError on the failing rows.
        /// </summary>
        private DataTable _errorDt;
        private List<CheckResult> _checkResults;
        private string _errorFile;
        private string _tableHtml;
        private DataTable _dtInfo;

        public List<CheckResult> CheckResults
        {
            get
            {
                return this._checkResults;
            }
            set
            {
                this._checkResults = value;
            }
        }

        public DataTable DtInfo
        {
            get
            {
                return this._dtInfo;
            }
            set
            {
                this._dtInfo = value;
            }
        }

        public DataTable ErrorDt
        {
            get
            {
                return this._errorDt;
            }
            set
            {
                this._errorDt = value;
            }
        }

        public string ErrorFile
        {
            get
            {
                return this._errorFile;
            }
            set
            {
                this._errorFile = value;
            }
        }

        /// <summary>
        /// The importing controller sets this to the import layout name, such as Line.
        /// </summary>
        public string InfoName
        {
            get
            {
                return this._infoName;
            }
            set
            {
                this._infoName = value;
            }
        }

        public ImportMessage Message
        {
            get
            {
                return this._Message;
            }
            set
            {
                this._Message = value;
            }
        }

        public string TableHtml
        {
            get
            {
                return this._tableHtml;
            }
            set
            {
                this._tableHtml = value;
            }
        }

        public int TotalRecordCount
        {
            get
            {
                return this._totalRecordCount;
            }
            set
            {
                this._totalRecordCount = value;
            }
        }
    }
}
