/*
 * Holds one storage bin record for a web UI, with its warehouse, route, factory, area, cargo type,
 * material, lock flags and audit fields. Each property only reads and writes its own private
 * field, so the class has no logic, shared state or required call order. Attributes from
 * QMFrameWork describe how each value should be shown and entered: grid column layout, input kind,
 * required flag, maximum length, character check and the URL a combo box loads its choices from.
 * Several entities appear as an ID, number and name trio. A closing region adds unattributed
 * string properties for values carried back from selections.
 */
using TELVENEX.ServicesAgent;
using QMFrameWork.Data;
using QMFrameWork.Data.Attributes;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System;
using System.Web;
using System.Web.Mvc.Html;
namespace TELVENEX.MD.Web.Models.Dict
{
    /// <summary>
    /// Adds no behaviour beyond field storage, and the attributes are the only instructions it
    /// gives to other code. To change a column's visibility, width or validation, edit the
    /// attribute, not the property body. Every property in the class is a plain get and set over
    /// its own field.
    /// </summary>
    public class StorageBinModel : QDGModel
    {

        /// <summary>
        /// DGColumn marks this as the primary key and also hides it. The key is then part of the
        /// grid row data without being shown. HTMLInput requires it with MaxLength 36, the same
        /// length declared on the other ID properties.
        /// </summary>
        private string bINID;

        /// <summary>
       ///标识
       ///</summary>
       [InputType(QMFrameWork.WebUI.inputType.label)]
       [Description("")]
       [DGColumn(Hidden = true, PrimaryKey = true)]
       [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
       public string BINID
       {
           get { return bINID; }
           set { bINID = value; }
       }

       /// <summary>
       /// Required, limited to 10 characters and checked with CheckType.NOCHS. Its grid column is
       /// frozen, so it stays in view with the other frozen columns when the grid scrolls sideways.
       /// </summary>
       private string bINNO;

       /// <summary>
       ///库位
       ///</summary>
       [Description("库位")][InputType(QMFrameWork.WebUI.inputType.label)]
       [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.左, frozenColumns = true)]
       [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 10, UpdateRead = false, CustomType = QMFrameWork.WebUI.CheckType.NOCHS)]
       public string BINNO
       {
           get { return bINNO; }
           set { bINNO = value; }
       }

       /// <summary>
       /// Unlike BINNO this input is not required. Its 100-character limit is the longest declared
       /// in the class.
       /// </summary>
       private string bINNAME;

       /// <summary>
       ///货位名称
       ///</summary>
       [Description("库位名称")]
       [InputType(QMFrameWork.WebUI.inputType.label)]
       [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.左, frozenColumns = true)]
       [QMFrameWork.WebUI.Attribute.HTMLInput(MaxLength = 100, UpdateRead = false)]
       public string BINNAME
       {
           get { return bINNAME; }
           set { bINNAME = value; }
       }

       /// <summary>
       /// The warehouse ID column is hidden in the grid, but the value is required in the form. Its
       /// combo box loads from /Dict/GetCorpComBoxDataSource. CORPNAME, CORPCODE, LINENO and
       /// LINENAME declare the same JsonUtl, so a change to that URL affects all five.
       /// </summary>
       private string cORPID;

       /// <summary>
       ///冗余字段
       ///</summary>
       [Description("仓库")]
       [InputType(QMFrameWork.WebUI.inputType.ComBox)]
       [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.左, Hidden = true, frozenColumns = false)]
       [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, JsonUtl = "/Dict/GetCorpComBoxDataSource", UpdateRead = false)]
       public string CORPID
       {
           get { return cORPID; }
           set { cORPID = value; }
       }

       /// <summary>
       /// No DGColumn attribute is declared here, so this property has no grid column settings of
       /// its own. It is still required in the form.
       /// </summary>
       string _cORPNAME;
       /// <summary>
       ///仓库名称
       ///</summary>
       [Description("仓库名称")]
       [InputType(QMFrameWork.WebUI.inputType.ComBox)]
       [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, JsonUtl = "/Dict/GetCorpComBoxDataSource", UpdateRead = false)]
       public string CORPNAME
       {
           get { return _cORPNAME; }
           set { _cORPNAME = value; }
       }

       /// <summary>
       /// The warehouse code is the visible, frozen grid column, while CORPID stays hidden. Input
       /// is capped at 4 characters and checked with NOCHS.
       /// </summary>
       private string _cORPCODE;

       /// <summary>
       ///编号
       ///</summary>
       [Description("仓库")]
       [InputType(QMFrameWork.WebUI.inputType.ComBox)]
       [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 4, JsonUtl = "/Dict/GetCorpComBoxDataSource", UpdateRead = false, CustomType = QMFrameWork.WebUI.CheckType.NOCHS)]
       [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.左, frozenColumns = true)]
       public string CORPCODE
       {
           get { return _cORPCODE; }
           set { _cORPCODE = value; }
       }

       /// <summary>
       /// The route ID is optional, entered as a label type and hidden in the grid. LINENO is the
       /// visible route column.
       /// </summary>
       private string _lINEID;

       /// <summary>
       ///路线
       ///</summary>
       [Description("路线")]
       [InputType(QMFrameWork.WebUI.inputType.label)]
       [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.左, Hidden = true, frozenColumns = false)]
       [QMFrameWork.WebUI.Attribute.HTMLInput(required = false, MaxLength = 36, UpdateRead = false)]
       public string LINEID
       {
           get { return _lINEID; }
           set { _lINEID = value; }
       }

       /// <summary>
       /// The visible route column, capped at 3 characters and checked with NOCHS. It is not
       /// required, unlike the warehouse code.
       /// </summary>
       private string _lINENO;

       /// <summary>
       ///路线编号
       ///</summary>
       [Description("路线")]
       [InputType(QMFrameWork.WebUI.inputType.ComBox)]
       [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.左, frozenColumns = true)]
       [QMFrameWork.WebUI.Attribute.HTMLInput(required = false, MaxLength = 3, JsonUtl = "/Dict/GetCorpComBoxDataSource", UpdateRead = false, CustomType = QMFrameWork.WebUI.CheckType.NOCHS)]
       public string LINENO
       {
           get { return _lINENO; }
           set { _lINENO = value; }
       }

       /// <summary>
       /// The route name has no DGColumn attribute, so it has no grid column settings. It shares
       /// the warehouse combo box URL.
       /// </summary>
       private string _lINENAME;

       /// <summary>
       ///路线名称
       ///</summary>
       [Description("路线名称")]
       [InputType(QMFrameWork.WebUI.inputType.ComBox)]
       [QMFrameWork.WebUI.Attribute.HTMLInput(required = false, MaxLength = 36, JsonUtl = "/Dict/GetCorpComBoxDataSource", UpdateRead = false)]
       public string LINENAME
       {
           get { return _lINENAME; }
           set { _lINENAME = value; }
       }

       /// <summary>
       /// Because this is an Int32, an unset instance reads 0 rather than null. A record saved
       /// without an order therefore sorts as 0. CheckType.number restricts input to numbers, and
       /// the grid column is centred.
       /// </summary>
       private Int32 bINORDERINDEX;

       /// <summary>
       ///序号
       ///</summary>
       [Description("库位顺序")]
       [InputType(QMFrameWork.WebUI.inputType.label)]
       [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.中, frozenColumns = true)]
       [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 22, UpdateRead = false, CustomType = QMFrameWork.WebUI.CheckType.number)]
       public Int32 BINORDERINDEX
       {
           get { return bINORDERINDEX; }
           set { bINORDERINDEX = value; }
       }

       /// <summary>
       /// Required in the form but hidden in the grid. MATERIALNO is the shown part-number column.
       /// </summary>
       private string mATERIALID;

       /// <summary>
       ///物料
       ///</summary>
       [Description("零件号")]
       [InputType(QMFrameWork.WebUI.inputType.label)]
       [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.左, Hidden = true, frozenColumns = false)]
       [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
       public string MATERIALID
       {
           get { return mATERIALID; }
           set { mATERIALID = value; }
       }

       /// <summary>
       /// Optional and capped at 18 characters, the same limit declared on LASTMATERIALNO.
       /// </summary>
       private string mATERIALNO;

       /// <summary>
       ///物料编号
       ///</summary>
       [Description("零件号")]
       [InputType(QMFrameWork.WebUI.inputType.label)]
       [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.左, frozenColumns = true)]
       [QMFrameWork.WebUI.Attribute.HTMLInput(required = false, MaxLength = 18, UpdateRead = false, CustomType = QMFrameWork.WebUI.CheckType.NOCHS)]
       public string MATERIALNO
       {
           get { return mATERIALNO; }
           set { mATERIALNO = value; }
       }

       /// <summary>
       /// Marked both Hidden and frozenColumns in the grid. It is the only property whose HTMLInput
       /// sets a Width, here 80.
       /// </summary>
       private string mATERIALNAME;

       /// <summary>
       ///物料名称
       ///</summary>
       [Description("零件名称")]
       [InputType(QMFrameWork.WebUI.inputType.label)]
       [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.左, Hidden = true, frozenColumns = true)]
       [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false, Width = 80)]
       public string MATERIALNAME
       {
           get { return mATERIALNAME; }
           set { mATERIALNAME = value; }
       }

       /// <summary>
       /// The factory ID is hidden in the grid. Its combo box loads from
       /// /Dict/GetFactoryComBoxDataSource, and WERKSNO, WERKSNAME, the area fields and the cargo
       /// type fields all declare that same URL.
       /// </summary>
       private string wERKSID;

       /// <summary>
       ///工厂
       ///</summary>
       [Description("工厂")]
       [InputType(QMFrameWork.WebUI.inputType.ComBox)]
       [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.左, Hidden = true, frozenColumns = false)]
       [QMFrameWork.WebUI.Attribute.HTMLInput(required = false, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource", UpdateRead = false)]
       public string WERKSID
       {
           get { return wERKSID; }
           set { wERKSID = value; }
       }

       /// <summary>
       /// The visible, frozen factory column, capped at 4 characters with a NOCHS check.
       /// </summary>
       private string wERKSNO;

       /// <summary>
       ///冗余字段
       ///</summary>
       [Description("工厂")]
       [InputType(QMFrameWork.WebUI.inputType.ComBox)]
       [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.左, frozenColumns = true)]
       [QMFrameWork.WebUI.Attribute.HTMLInput(required = false, MaxLength = 4, JsonUtl = "/Dict/GetFactoryComBoxDataSource", UpdateRead = false, CustomType = QMFrameWork.WebUI.CheckType.NOCHS)]
       public string WERKSNO
       {
           get { return wERKSNO; }
           set { wERKSNO = value; }
       }
       /// <summary>
       /// The factory name has no DGColumn attribute and is optional in the form.
       /// </summary>
       private string _wERKSNAME;
       /// <summary>
       ///工厂名称
       ///</summary>
       [Description("工厂名称")]
       [InputType(QMFrameWork.WebUI.inputType.ComBox)]
       [QMFrameWork.WebUI.Attribute.HTMLInput(required = false, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource", UpdateRead = false)]
       public string WERKSNAME
       {
           get { return _wERKSNAME; }
           set { _wERKSNAME = value; }
       }

       /// <summary>
       /// A required area ID, hidden in the grid, whose combo box uses the factory URL rather than
       /// one of its own.
       /// </summary>
       private string aREAID;

       /// <summary>
       ///区域
       ///</summary>
       [Description("区域")]
       [InputType(QMFrameWork.WebUI.inputType.ComBox)]
       [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.左, Hidden = true, frozenColumns = true)]
       [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource", UpdateRead = false)]
       public string AREAID
       {
           get { return aREAID; }
           set { aREAID = value; }
       }

       /// <summary>
       /// AREACODE and AREANAME are the only properties declaring UpdateRead = true; every other
       /// UpdateRead in the class is false. Any update-mode behaviour tied to that flag differs for
       /// these two fields.
       /// </summary>
       private string aREACODE;

       /// <summary>
       ///区域编号
       ///</summary>
       [Description("区域")]
       [InputType(QMFrameWork.WebUI.inputType.ComBox)]
       [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.左, frozenColumns = false)]
       [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 10, JsonUtl = "/Dict/GetFactoryComBoxDataSource", UpdateRead = true, CustomType = QMFrameWork.WebUI.CheckType.NOCHS)]
       public string AREACODE
       {
           get { return aREACODE; }
           set { aREACODE = value; }
       }
       /// <summary>
       /// The area name is required like AREAID but has no DGColumn attribute.
       /// </summary>
       private string _aREANAME;
       /// <summary>
       ///区域名称
       ///</summary>
       [Description("区域名称")]
       [InputType(QMFrameWork.WebUI.inputType.ComBox)]
       [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource", UpdateRead = true)]
       public string AREANAME
       {
           get { return _aREANAME; }
           set { _aREANAME = value; }
       }

       /// <summary>
       /// The cargo type ID is required and hidden. CARGOTYPECODE and CARGOTYPE are the visible,
       /// non-frozen columns.
       /// </summary>
       private string cARGOTYPEID;

       /// <summary>
       ///库位类型
       ///</summary>
       [Description("货位类型")]
       [InputType(QMFrameWork.WebUI.inputType.ComBox)]
       [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.左, Hidden = true, frozenColumns = true)]
       [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource", UpdateRead = false)]
       public string CARGOTYPEID
       {
           get { return cARGOTYPEID; }
           set { cARGOTYPEID = value; }
       }

       /// <summary>
       /// An optional code, capped at 10 characters with a NOCHS check.
       /// </summary>
       private string cARGOTYPECODE;

       /// <summary>
       ///货位类型编号
       ///</summary>
       [Description("货位类型")]
       [InputType(QMFrameWork.WebUI.inputType.ComBox)]
       [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.左, frozenColumns = false)]
       [QMFrameWork.WebUI.Attribute.HTMLInput(required = false, MaxLength = 10, JsonUtl = "/Dict/GetFactoryComBoxDataSource", UpdateRead = false, CustomType = QMFrameWork.WebUI.CheckType.NOCHS)]
       public string CARGOTYPECODE
       {
           get { return cARGOTYPECODE; }
           set { cARGOTYPECODE = value; }
       }
       /// <summary>
       /// This field backs the property CARGOTYPE. The class has no CARGOTYPENAME property, so
       /// anything that binds by property name must use CARGOTYPE.
       /// </summary>
       private string cARGOTYPENAME;

       /// <summary>
       ///货位类型名称
       ///</summary>
       [Description("存储类型")]
       [InputType(QMFrameWork.WebUI.inputType.ComBox)]
       [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.左, frozenColumns = false)]
       [QMFrameWork.WebUI.Attribute.HTMLInput(required = false, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource", UpdateRead = false)]
       public string CARGOTYPE
       {
           get { return cARGOTYPENAME; }
           set { cARGOTYPENAME = value; }
       }

       /// <summary>
       /// A Boolean, so an unset instance reads false, meaning unlocked. The HTMLInput MaxLength of
       /// 1 fits a one-character stored flag.
       /// </summary>
       private Boolean iNSTORAGELOCK;

       /// <summary>
       ///入库封锁
       ///</summary>
       [Description("入库锁")]
       [InputType(QMFrameWork.WebUI.inputType.label)]
       [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.左, frozenColumns = false)]
       [QMFrameWork.WebUI.Attribute.HTMLInput(required = false, MaxLength = 1, UpdateRead = false)]
       public Boolean INSTORAGELOCK
       {
           get { return iNSTORAGELOCK; }
           set { iNSTORAGELOCK = value; }
       }

       /// <summary>
       /// Mirrors INSTORAGELOCK for the outbound direction, also false when unset.
       /// </summary>
       private Boolean oUTSTORAGELOCK;

       /// <summary>
       ///出库封锁
       ///</summary>
       [Description("出库锁")]
       [InputType(QMFrameWork.WebUI.inputType.label)]
       [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.左, frozenColumns = false)]
       [QMFrameWork.WebUI.Attribute.HTMLInput(required = false, MaxLength = 1, UpdateRead = false)]
       public Boolean OUTSTORAGELOCK
       {
           get { return oUTSTORAGELOCK; }
           set { oUTSTORAGELOCK = value; }
       }
       /// <summary>
       /// A string property with no attributes, kept apart from the Boolean INSTORAGELOCK. Nothing
       /// in this class converts between the two, so code that sets one must set the other itself.
       /// </summary>
       string _iNLOCK;

       public string INLOCK
       {
           get { return _iNLOCK; }
           set { _iNLOCK = value; }
       }
       /// <summary>
       /// The string counterpart for outbound, likewise independent of OUTSTORAGELOCK.
       /// </summary>
       string _oUTLOCK;

       public string OUTLOCK
       {
           get { return _oUTLOCK; }
           set { _oUTLOCK = value; }
       }
       /// <summary>
       /// Required in the form but given no grid column, with the same 18-character cap as
       /// MATERIALNO.
       /// </summary>
       private string lASTMATERIALNO;

       /// <summary>
       ///该库位最后存放零件编号
       ///</summary>
       [Description("存放零件编号")]
       [InputType(QMFrameWork.WebUI.inputType.label)]
       [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 18, UpdateRead = false)]
       public string LASTMATERIALNO
       {
           get { return lASTMATERIALNO; }
           set { lASTMATERIALNO = value; }
       }

       /// <summary>
       /// A one-character string flag without a grid column. Its allowed values are not defined in
       /// this class.
       /// </summary>
       private string fLGDEL;

       /// <summary>
       ///删除标识
       ///</summary>
       [Description("删除标识")]
       [InputType(QMFrameWork.WebUI.inputType.label)]
       [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 1, UpdateRead = false)]
       public string FLGDEL
       {
           get { return fLGDEL; }
           set { fLGDEL = value; }
       }

       /// <summary>
       /// Another one-character string flag without a grid column. It stays separate from the two
       /// Boolean lock properties.
       /// </summary>
       private string lOCKFLAG;

       /// <summary>
       ///封存标志
       ///</summary>
       [Description("封存标志")]
       [InputType(QMFrameWork.WebUI.inputType.label)]
       [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 1, UpdateRead = false)]
       public string LOCKFLAG
       {
           get { return lOCKFLAG; }
           set { lOCKFLAG = value; }
       }
       /// <summary>
       /// The creator column is right-aligned in the grid. CREATEUSERID holds a separate value with
       /// no attributes.
       /// </summary>
       private string cREATEUSER;

       /// <summary>
       ///创建人
       ///</summary>
       [Description("创建人")]
       [InputType(QMFrameWork.WebUI.inputType.label)]
       [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.右, frozenColumns = false)]
       [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
       public string CREATEUSER
       {
           get { return cREATEUSER; }
           set { cREATEUSER = value; }
       }

       /// <summary>
       /// DateTime is not nullable, so an unset instance reads DateTime.MinValue instead of null.
       /// The grid formats the value with yyyy-MM-dd HH:mm:ss, so a value of 9:05:07 on 3 March
       /// shows as ...-03-03 09:05:07.
       /// </summary>
       private DateTime cREATEDATE;

       /// <summary>
       ///创建日期
       ///</summary>
       [Description("创建时间")]
       [InputType(QMFrameWork.WebUI.inputType.label)]
       [DGColumn(Sortable = true, Width = 130, DataAlign = DataAlign.右, frozenColumns = false, FormatDate = "yyyy-MM-dd HH:mm:ss")]
       [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 7, UpdateRead = false)]
       public DateTime CREATEDATE
       {
           get { return cREATEDATE; }
           set { cREATEDATE = value; }
       }

       /// <summary>
       /// This has no display or input attributes, only the XML summary.
       /// </summary>
       private string cREATEUSERID;

       /// <summary>
       ///记录创建人
       ///</summary>
       public string CREATEUSERID
       {
           get { return cREATEUSERID; }
           set { cREATEUSERID = value; }
       }

       /// <summary>
       /// The updater column is right-aligned, matching CREATEUSER.
       /// </summary>
       private string uPDATEUSER;

       /// <summary>
       ///更改人
       ///</summary>
       [Description("更新人")]
       [InputType(QMFrameWork.WebUI.inputType.label)]
       [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.右, frozenColumns = false)]
       [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
       public string UPDATEUSER
       {
           get { return uPDATEUSER; }
           set { uPDATEUSER = value; }
       }

       /// <summary>
       /// Like CREATEDATE, this reads DateTime.MinValue when unset and uses the same grid format
       /// and 130 width.
       /// </summary>
       private DateTime uPDATEDATE;

       /// <summary>
       ///更改日期
       ///</summary>
       [Description("更新时间")]
       [InputType(QMFrameWork.WebUI.inputType.label)]
       [DGColumn(Sortable = true, Width = 130, DataAlign = DataAlign.右, frozenColumns = false, FormatDate = "yyyy-MM-dd HH:mm:ss")]
       [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 7, UpdateRead = false)]
       public DateTime UPDATEDATE
       {
           get { return uPDATEDATE; }
           set { uPDATEDATE = value; }
       }

       #region 增加的扩展属性

       /// <summary>
       /// Carries the text from the part number and part name box. It is a single string, and its
       /// internal format is not defined here.
       /// </summary>
       private string _matNoList;
       /// <summary>
       /// 零件号、零件名称文本框中的值 
       /// </summary>
       public string MatNoList
       {
           get { return _matNoList; }
           set { _matNoList = value; }
       }

       /// <summary>
       /// Together with HiddeLineNO, holds the route values brought back after a selection. These
       /// are separate from LINEID and LINENO, and this class does not copy between them.
       /// </summary>
       string _hiddeLineId;
       /// <summary>
       /// 选择后带回路线ID值
       /// </summary>
       public string HiddeLineId
       {
           get { return _hiddeLineId; }
           set { _hiddeLineId = value; }
       }

       string _hiddeLineNO;
       /// <summary>
       /// 选择后带回路线NO值
       /// </summary>
       public string HiddeLineNO
       {
           get { return _hiddeLineNO; }
           set { _hiddeLineNO = value; }
       }
       /// <summary>
       /// 选择后带回区域类型ID
       /// </summary>
       string _hiddeType;
       /// <summary>
       /// The comment for this value sits above its field. The property itself has no attributes.
       /// </summary>
       public string HiddeType
       {
           get { return _hiddeType; }
           set { _hiddeType = value; }
       }
       /// <summary>
       /// One string for bin IDs. Any splitting into separate IDs has to happen in the code that
       /// reads it.
       /// </summary>
       string _binids;
       public string BinIds
       {
           get { return _binids; }
           set { _binids = value; }
       }

       /// <summary>
       /// Separate from MATERIALNO, with nothing here that keeps the two in step.
       /// </summary>
       private string _hidMATERIALNO;
       public string HidMATERIALNO
       {
           get { return _hidMATERIALNO; }
           set { _hidMATERIALNO = value; }
       }

       /// <summary>
       /// Separate from BINNO. Like the other values in this region, it has no attributes and gets
       /// no grid or input settings.
       /// </summary>
       private string _hidBINNO;
       public string HidBINNO
       {
           get { return _hidBINNO; }
           set { _hidBINNO = value; }
       }
       #endregion
    }
}
