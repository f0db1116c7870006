/*
 * Serializable print records: stock-up forms, C-pack forms and picking demands, goods-box slips
 * with their utensil lines, bin labels, and supplier waybills with their material lines. Only
 * InOrderWayBill holds another of these types, as its list of InOrderWayBillList. Other header and
 * detail types relate only through shared key values such as MATERIALSGATHERID. Several types
 * carry BEGIN/END strings beside their row fields, so one instance can serve as a row or as a
 * search.
 */
using System;
using System.Collections.Generic;

namespace TELVENEX.PLP.Entity.Print
{
    /// <summary>A stock-up form (备货单): its header and its detail rows, as the print pages list them.</summary>
    [Serializable]
    public class RepSendFormInfo
    {
        /// <summary>
        /// Header fields (FORMINDEX, line, corp, request user) and detail fields (material, plant,
        /// work station) sit in one flat record, so nothing here groups several detail rows under a
        /// single header object.
        /// </summary>
        public string FORMINDEX { get; set; }
        public string LINEID { get; set; }
        public string LINENAME { get; set; }
        public string LINENO { get; set; }
        public string CORPID { get; set; }
        public string CORPCODE { get; set; }
        public string SUBMITDATE { get; set; }
        public string REQUESTUSER { get; set; }
        public string REQUESTUSERNO { get; set; }
        public string PRINTFLAG { get; set; }
        public string REQUESTTIMEBEGIN { get; set; }
        public string REQUESTTIMEEND { get; set; }
        /// <summary>
        /// SUBMITDATE and SUBMIDATE are separate properties: a value written to one is not seen
        /// through the other, so a binding by name must use the exact name it expects.
        /// </summary>
        public string SUBMIDATE { get; set; }
        public string MATERIALNO { get; set; }
        public string MATERIALID { get; set; }
        public string WERKSID { get; set; }
        public string WERKSNO { get; set; }
        public string MATCOUNT { get; set; }
        public string WORKSTATID { get; set; }
        public string WORKSTATIONNO { get; set; }
        public string REQUESTDATE { get; set; }
        /// <summary>
        /// SEQ is an int and reads 0 until set, unlike the string fields around it that start null.
        /// MATCOUNT and LABELQTY are strings, so any arithmetic on them needs a parse first.
        /// </summary>
        public int SEQ { get; set; }
        public string SONCARTYPENO { get; set; }
        public string UPLINEWORKSTATIONNO { get; set; }
        public string LABELQTY { get; set; }
    }

    /// <summary>A C-pack form (包装入库单) and its item rows, for the packaging in/out statistics.</summary>
    [Serializable]
    public class RepCpackMatInfo
    {
        public string CPACKFORMID { get; set; }
        public string WERKSID { get; set; }
        public string WERKSNO { get; set; }
        public string WERKSNAME { get; set; }
        public string CORPCODE { get; set; }
        public string CORPID { get; set; }
        public string CORPNAME { get; set; }
        public string TOCORPID { get; set; }
        public string TOCORPCODE { get; set; }
        public string UPDATEDATE { get; set; }
        public string CPUSR { get; set; }
        public string CPUSERNAME { get; set; }
        /// <summary>
        /// RECEIVEEDTIMEBEGIN and RECEIVEEDTIMEEND bound a search rather than describe a row, and
        /// binding by name must use this exact spelling.
        /// </summary>
        public string RECEIVEEDTIMEBEGIN { get; set; }
        public string RECEIVEEDTIMEEND { get; set; }
        public string UPDATEUSER { get; set; }
        public string UPDATEUSERNAME { get; set; }
        public string MATERIALNAME { get; set; }
        public string MATERIALNO { get; set; }
        public string MATERIALID { get; set; }
        public string CPACKPLACENO { get; set; }
        public string CPACKPLACEID { get; set; }
        public string CPACKPLACENAME { get; set; }
        public string LINENO { get; set; }
        public string LINEID { get; set; }
        public string LINENAME { get; set; }
        public string CPACKFORMITEMID { get; set; }
        public string WPACKAGETYPE { get; set; }
        /// <summary>
        /// MATCOUNT is a string here, as in CpackMatInfo and RepSendFormInfo, so a total over rows
        /// needs each value parsed first.
        /// </summary>
        public string MATCOUNT { get; set; }
        public string OLDBINID { get; set; }
        public string OLDBINNO { get; set; }
        public string REQUESTTIME { get; set; }
        public string LIFNR_MAKE { get; set; }
        public string UPDATEUSERNO { get; set; }
    }

    /// <summary>A picking demand of the C-pack picking form (领料单).</summary>
    [Serializable]
    public class CpackMatInfo
    {
        public string CPREQUESTID { get; set; }
        public string WERKSID { get; set; }
        public string WERKSNO { get; set; }
        public string WERKSNAME { get; set; }
        /// <summary>
        /// Binding by property name must use the exact spelling OLDCOPRID, which differs from the
        /// OLDCORP prefix of the code and name fields beside it.
        /// </summary>
        public string OLDCOPRID { get; set; }
        public string OLDCORPCODE { get; set; }
        public string OLDCORPNAME { get; set; }
        public string MATERIALNO { get; set; }
        public string MATERIALNAME { get; set; }
        public string MATERIALID { get; set; }
        public string WPACKAGETYPE { get; set; }
        public string FPACKAGETYPE { get; set; }
        public string MATCOUNT { get; set; }
        public string CPACKPLACEID { get; set; }
        public string CPACKPLACENO { get; set; }
        public string CPACKPLACENAME { get; set; }
        public string LINEID { get; set; }
        /// <summary>
        /// PREPARECORPCODE, REQUESTCORPCODE and REQUESTCORPID are separate from the OLDCORP fields,
        /// and nothing here keeps any of these corp values in step.
        /// </summary>
        public string PREPARECORPCODE { get; set; }
        public string LINENO { get; set; }
        public string LINENAME { get; set; }
        public string REQUESTCORPCODE { get; set; }
        public string REQUESTCORPID { get; set; }
        public string OLDBINID { get; set; }
        public string OLDBINNO { get; set; }
        public string REQUESTTIME { get; set; }
        public string PRINTDATE { get; set; }
        public string PRINTUSERNO { get; set; }
        public string CPUSERNO { get; set; }
        public string CPACKFORMID { get; set; }
    }

    /// <summary>A goods-box summary slip (料箱汇总单).</summary>
    [Serializable]
    public class PrintGoodsBoxInfo
    {
        /// <summary>
        /// MATERIALSGATHERID and GETMATERIALSNO also appear on PrintGoodsBoxDetailInfo. Matching
        /// these values is the only link between a slip and its utensil lines in these types.
        /// </summary>
        public string MATERIALSGATHERID { get; set; }
        public string GETMATERIALSNO { get; set; }
        public string CREATEUSER { get; set; }
        public string CREATEDATE { get; set; }
        public string UPDATEUSER { get; set; }
        public string UPDATETIME { get; set; }
        public string PRINTUSER { get; set; }
        public string PRINTDATE { get; set; }
        public string PRINTFLG { get; set; }
        /// <summary>
        /// CREATEDATEBEGIN, CREATEDATEEND and FirstInFlag are search inputs carried on the same
        /// record as the row fields.
        /// </summary>
        public string CREATEDATEBEGIN { get; set; }
        public string CREATEDATEEND { get; set; }
        public string FirstInFlag { get; set; }
    }

    /// <summary>A utensil line of a goods-box summary slip.</summary>
    [Serializable]
    public class PrintGoodsBoxDetailInfo
    {
        /// <summary>
        /// IMPLEMENTSNUM is a string, so summing utensil counts needs a parse.
        /// </summary>
        public string IMPLEMENTCOUNTID { get; set; }
        public string IMPLEMENTSMODLE { get; set; }
        public string IMPLEMENTSNUM { get; set; }
        public string MATERIALSGATHERID { get; set; }
        public string GETMATERIALSNO { get; set; }
    }

    /// <summary>A storage bin, for its barcode label.</summary>
    [Serializable]
    public class PrintStorageBin
    {
        public string BINID { get; set; }
        public string BINNO { get; set; }
        public string BINNAME { get; set; }
        public string STOCKTYPE { get; set; }
        public string CARGOTYPEID { get; set; }
        public string CARGOTYPECODE { get; set; }
        public string CARGOTYPENAME { get; set; }
        public string CORPID { get; set; }
        public string CORPNAME { get; set; }
        public string CORPCODE { get; set; }
        public string LINEID { get; set; }
        public string LINENO { get; set; }
        public string LINENAME { get; set; }
        public string AREAID { get; set; }
        public string AREACODE { get; set; }
        public string AREANAME { get; set; }
        /// <summary>
        /// All fields are unvalidated strings. Each ID, number and name group (cargo type, corp,
        /// line, area) is filled independently.
        /// </summary>
        public string CHARCODE { get; set; }
    }

    /// <summary>A supplier inbound waybill (供应商进站运单).</summary>
    [Serializable]
    public class InOrderWayBill
    {
        public string INORDERWAYBILLID { get; set; }
        public string WAYBILLNO { get; set; }
        public string SENDSPLRNO { get; set; }
        public string REQUESTNO { get; set; }
        public string REQUESTTEL { get; set; }
        /// <summary>
        /// PREDICTDATE, CREATEDATE, CREATETIME and UPDATETIME are non-nullable DateTime values that
        /// read DateTime.MinValue until set. PRINTDATE and PRINTDATE1 are separate strings, with no
        /// tie between them.
        /// </summary>
        public DateTime PREDICTDATE { get; set; }
        public DateTime CREATEDATE { get; set; }
        public string PRINTDATE1 { get; set; }
        public string PRINTDATE { get; set; }
        public string CORPID { get; set; }
        public string CORPCODE { get; set; }
        public string CORPNAME { get; set; }
        public string SENDPLACEID { get; set; }
        public string SENDPLACENO { get; set; }
        public string SENDPLACENAME { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNO { get; set; }
        public string MATERIALNAME { get; set; }
        public string UTENSILID { get; set; }
        public string UTENSILNO { get; set; }
        public string UTENSILNAME { get; set; }
        /// <summary>
        /// CONTENT and MATCONTENT are ints and read 0 until set, here and on each
        /// InOrderWayBillList line.
        /// </summary>
        public int CONTENT { get; set; }
        public int MATCONTENT { get; set; }
        public string BEGCHASSISNO { get; set; }
        public string ENDCHASSISNO { get; set; }
        public string BEGNO { get; set; }
        public string ENDNO { get; set; }
        public string PRINTSTATUS { get; set; }
        public string REMARK { get; set; }
        public string CREATEUSER { get; set; }
        public DateTime CREATETIME { get; set; }
        public string UPDATEUSER { get; set; }
        public DateTime UPDATETIME { get; set; }
        public string STATUSDEL { get; set; }
        /// <summary>
        /// MatNoList and SENDCODESTRING are single strings, and no separator or format for their
        /// content is fixed here.
        /// </summary>
        public string MatNoList { get; set; }
        /// <summary>
        /// MaterialWorkStation starts null, so it must be assigned a list before lines are added.
        /// Because the header is [Serializable], its element type must be too, and
        /// InOrderWayBillList is.
        /// </summary>
        public List<InOrderWayBillList> MaterialWorkStation { get; set; }
        public string SENDCODESTRING { get; set; }
    }

    /// <summary>A material line of a supplier inbound waybill.</summary>
    [Serializable]
    public class InOrderWayBillList
    {
        /// <summary>
        /// Seq is an int that reads 0 until set, and INDEX is a separate string; nothing here keeps
        /// the two equal.
        /// </summary>
        public int Seq { get; set; }
        public string CORPID { get; set; }
        public string CORPCODE { get; set; }
        public string SENDPLACEID { get; set; }
        public string SENDPLACENO { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNO { get; set; }
        public string UTENSILID { get; set; }
        public string UTENSILNO { get; set; }
        public int CONTENT { get; set; }
        public int MATCONTENT { get; set; }
        public string BEGCHASSISNO { get; set; }
        public string ENDCHASSISNO { get; set; }
        public string BEGNO { get; set; }
        public string ENDNO { get; set; }
        public string REMARK { get; set; }
        /// <summary>
        /// DeleteAction is a plain string, and no values for it are defined here.
        /// </summary>
        public string DeleteAction { get; set; }
        public string INDEX { get; set; }
    }
}
