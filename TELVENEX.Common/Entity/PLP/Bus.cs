/*
 * Holds the data objects of the material flow. A RequestMaterial is followed by a PrepairForm that
 * repeats nearly every request field, and a SendPlan groups prepared forms for a truck; stock,
 * stock moves, picking slips and SAP goods-out carriers complete the set. These classes link only
 * through shared ID strings such as REQUESTID, SENDID, BINID and MATHU, and through the child
 * lists RequestMaterialList and PrepairFormList. Every class is [Serializable] and has no logic,
 * so the code that fills them must keep any rule between fields.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace TELVENEX.PLP.Entity.Bus
{
    /// <summary>A material request (要货).</summary>
    [Serializable]
    public class RequestMaterial
    {
        /// <summary>
        /// PrepairForm and EKBHomemade both carry REQUESTID as a plain string that links back to
        /// this request.
        /// </summary>
        public string REQUESTID { get; set; }
        public string REQUESTBATCHID { get; set; }
        public string REQUESTBATCH { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNO { get; set; }
        public string REQUESTMATSTATUS { get; set; }
        public string LINEID { get; set; }
        public string WERKSNAME { get; set; }
        public string MATHU { get; set; }
        public string WORKSTATIONNO { get; set; }
        public string WORKSTATID { get; set; }
        public string WERKSNO { get; set; }
        public string WERKSID { get; set; }
        public string CORPCODE { get; set; }
        public string LINENO { get; set; }
        public string BINID { get; set; }
        public string BINNO { get; set; }
        public string REQUESTUSER { get; set; }
        /// <summary>
        /// strRequestUser sits beside REQUESTUSER as an independent string, so setting one leaves
        /// the other unchanged.
        /// </summary>
        public string strRequestUser { get; set; }
        /// <summary>
        /// REQUESTDATE is a DateTime while BEGREQUESTDATE and ENDREQUESTDATE are strings; only the
        /// strings can be null, so an unset REQUESTDATE reads DateTime.MinValue.
        /// </summary>
        public DateTime REQUESTDATE { get; set; }
        public string BEGREQUESTDATE { get; set; }
        public string ENDREQUESTDATE { get; set; }
        public string PROVIDEBATCH { get; set; }
        public DateTime UPDATEDATE { get; set; }
        public string UPDATEUSER { get; set; }
        /// <summary>
        /// An int count that reads 0 when unset; a negative value is not rejected here.
        /// </summary>
        public int MATCOUNT { get; set; }
        public string UTENSILNO { get; set; }
        public string PRINTFLAG { get; set; }
        public string ONLINEFLAG { get; set; }
        public string CORPID { get; set; }
        /// <summary>
        /// CORPIDL and LINEIDL are separate strings from CORPID and LINEID, and nothing here ties
        /// them together.
        /// </summary>
        public string CORPIDL { get; set; }
        public string LINEIDL { get; set; }
        public string CORPNAME { get; set; }
        public string MATERIALNAME { get; set; }
        public string LINENAME { get; set; }
        public string PRINTTEMPFLAG { get; set; }
        /// <summary>
        /// SUBMITDATE and DELREQUESTDATE are non-nullable, so a row that was never submitted or
        /// deleted still holds DateTime.MinValue in them rather than null.
        /// </summary>
        public DateTime SUBMITDATE { get; set; }
        public string RECEIVEED { get; set; }
        public DateTime RECEIVEEDDATE { get; set; }
        public string RECEIVEEDUSER { get; set; }
        public string LOOKCARDPRINT { get; set; }
        public string SENDPLACENO { get; set; }
        public string SENDPLACENAME { get; set; }
        public string PLACEDISNO { get; set; }
        public string PLACEDISNAME { get; set; }
        public string FLGZIZHI { get; set; }
        public DateTime DELREQUESTDATE { get; set; }
        public string DELREQUESTUSER { get; set; }
        public string CARGOTYPE { get; set; }
        public string RequestInfoList { get; set; }
        public string CARGOTYPEID { get; set; }
        public string MATSORTNAME { get; set; }
        public string MATSORT { get; set; }
        public string BACKFLAG { get; set; }
        public string ALERTMSG { get; set; }
        public string HIDGWID { get; set; }
        /// <summary>
        /// Despite the List suffix, ReqR3List and RequestInfoList are typed string.
        /// </summary>
        public string ReqR3No { get; set; }
        public string ReqR3List { get; set; }
        public string R3MATERIALNO { get; set; }
        public string HIDMATHU { get; set; }
        public string HIDJBARCODE { get; set; }
        /// <summary>
        /// Seq and DeleteAction match the same pair on MaterialStorageBin and MaterialWorkStation.
        /// </summary>
        public int Seq { get; set; }
        public string DeleteAction { get; set; }
        /// <summary>
        /// Null until assigned. The type allows nesting to any depth, so code that walks it
        /// recursively must stop on null.
        /// </summary>
        public List<RequestMaterial> RequestMaterialList { get; set; }
        public string STATUSPREPAIRFORM { get; set; }
    }

    /// <summary>A prepared form (配货单) of a requested material.</summary>
    [Serializable]
    public class PrepairForm
    {
        public string PREPAIRFORMID { get; set; }
        public string MATERIALNO { get; set; }
        public string BINNO { get; set; }
        public string WERKSNO { get; set; }
        public string CORPCODE { get; set; }
        public string LINENO { get; set; }
        public string REQUESTID { get; set; }
        public string REQUESTBATCHID { get; set; }
        public string REQUESTBATCH { get; set; }
        public string MATERIALID { get; set; }
        public string REQUESTMATSTATUS { get; set; }
        public string LINEID { get; set; }
        public string WERKSNAME { get; set; }
        public string MATHU { get; set; }
        public string WORKSTATIONNO { get; set; }
        public string WORKSTATID { get; set; }
        public string WERKSID { get; set; }
        public string BINID { get; set; }
        public string REQUESTUSER { get; set; }
        public string strRequestUser { get; set; }
        /// <summary>
        /// Named REQUESTTIME here but REQUESTDATE on RequestMaterial, so a copy that matches fields
        /// by name between the two classes skips it.
        /// </summary>
        public DateTime REQUESTTIME { get; set; }
        public string BEGREQUESTDATE { get; set; }
        public string ENDREQUESTDATE { get; set; }
        public string PROVIDEBATCH { get; set; }
        public DateTime UPDATEDATE { get; set; }
        public string UPDATEUSER { get; set; }
        public int MATCOUNT { get; set; }
        public string UTENSILNO { get; set; }
        public string PRINTFLAG { get; set; }
        public string ONLINEFLAG { get; set; }
        public string CORPID { get; set; }
        public string CORPIDL { get; set; }
        public string LINEIDL { get; set; }
        public string CORPNAME { get; set; }
        public string MATERIALNAME { get; set; }
        public string LINENAME { get; set; }
        public string PRINTTEMPFLAG { get; set; }
        public DateTime SUBMITDATE { get; set; }
        public string RECEIVEED { get; set; }
        public DateTime RECEIVEEDDATE { get; set; }
        public string RECEIVEEDUSER { get; set; }
        public string LOOKCARDPRINT { get; set; }
        public string SENDPLACENO { get; set; }
        public string SENDPLACENAME { get; set; }
        public string PLACEDISNO { get; set; }
        public string PLACEDISNAME { get; set; }
        public string FLGZIZHI { get; set; }
        public DateTime DELREQUESTDATE { get; set; }
        public string DELREQUESTUSER { get; set; }
        public string CARGOTYPE { get; set; }
        public string RequestInfoList { get; set; }
        public string CARGOTYPEID { get; set; }
        public string MATSORTNAME { get; set; }
        public string MATSORT { get; set; }
        public string BACKFLAG { get; set; }
        public string ALERTMSG { get; set; }
        public string HIDGWID { get; set; }
        /// <summary>
        /// MATHUSTRING is a second string beside MATHU, and this class does not link the two.
        /// </summary>
        public string MATHUSTRING { get; set; }
        /// <summary>
        /// SENDID names the SendPlan whose PrepairFormList may hold this form; the two links are
        /// set separately and can disagree.
        /// </summary>
        public string SENDID { get; set; }
        /// <summary>
        /// INDEX is a string, so sorting by it compares text: "10" sorts before "9".
        /// </summary>
        public string INDEX { get; set; }
        /// <summary>
        /// An int that reads 0 when unset.
        /// </summary>
        public int CONTENT { get; set; }
    }

    /// <summary>A send plan (要货单) of a truck, with its prepared forms.</summary>
    [Serializable]
    public class SendPlan
    {
        public string SENDID { get; set; }
        public string SENDCODE { get; set; }
        public string EKBNO { get; set; }
        public string CORPID { get; set; }
        public string CORPCODE { get; set; }
        public string CORPNAME { get; set; }
        public string SENDSTATE { get; set; }
        /// <summary>
        /// PLANQUAN and ACTSENDQUAN are strings while TRANSCAPACITY is an int, so comparing planned
        /// and actual amounts needs a parse.
        /// </summary>
        public string PLANQUAN { get; set; }
        /// <summary>
        /// PLANSENDDATE, ARRIVEDATE and CREATEDATE each have a String twin. They are independent,
        /// so code that sets the DateTime must also set the text if it displays it.
        /// </summary>
        public DateTime PLANSENDDATE { get; set; }
        public string PLANSENDDATEString { get; set; }
        public DateTime ARRIVEDATE { get; set; }
        public string ARRIVEDATEString { get; set; }
        public string ACTSENDQUAN { get; set; }
        public string PRODUCELOC { get; set; }
        public string SENDSPLRNO { get; set; }
        /// <summary>
        /// SendSplrid, SENDSPLRNO, SENDSPLR, TRUCKNO, CONTACTTEL and TRANSCAPACITY repeat the
        /// SendSplr fields by value, so a later change to the carrier does not reach a plan that
        /// was already filled.
        /// </summary>
        public string SendSplrid { get; set; }
        public string SENDSPLR { get; set; }
        public string TRUCKNO { get; set; }
        public string TRUCKNOVALUE { get; set; }
        public string CONTACTTEL { get; set; }
        public int TRANSCAPACITY { get; set; }
        public string ACTTRANSCAPACITY { get; set; }
        public string RFID { get; set; }
        public string REMARK { get; set; }
        public string CREATEUSER { get; set; }
        public DateTime CREATEDATE { get; set; }
        public string CREATEDATEString { get; set; }
        public string UPDATEUSER { get; set; }
        public DateTime UPDATEDATE { get; set; }
        public string FLGDEL { get; set; }
        /// <summary>
        /// EkbInfo is one string beside EKBNO; this class neither splits nor checks it.
        /// </summary>
        public string EkbInfo { get; set; }
        /// <summary>
        /// Null until assigned; for code that counts forms, an empty list and null are different
        /// states.
        /// </summary>
        public List<PrepairForm> PrepairFormList { get; set; }
    }

    /// <summary>A self-made part picking slip (自制件领料单) of the second workshop.</summary>
    [Serializable]
    public class EKBHomemade
    {
        public string REQUESTID { get; set; }
        public string PREPAIRFORMNO { get; set; }
        public string MATHU { get; set; }
        public string MATERIALNO { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNAME { get; set; }
        public string WERKSNO { get; set; }
        public string WERKSID { get; set; }
        public string WERKSNAME { get; set; }
        public string PLACEDISNO { get; set; }
        public string SENDPLACENO { get; set; }
        public string SENDPLACEID { get; set; }
        public string SENDPLACENAME { get; set; }
        public int MATCOUNT { get; set; }
        /// <summary>
        /// This slip splits each date and time into a pair of strings, such as REQUESTDATA and
        /// REQUESTTIME, and has no DateTime field, so ordering or comparing them needs both parts
        /// parsed together.
        /// </summary>
        public string REQUESTDATA { get; set; }
        public string REQUESTTIME { get; set; }
        public string ARRIVALDATA { get; set; }
        public string ARRIVALTIME { get; set; }
        public string LOOKCARDPRINT { get; set; }
        public string CORPCODE { get; set; }
        public string CORPID { get; set; }
        public string CORPNAME { get; set; }
        public string REQUIREDATEBEGIN { get; set; }
        public string REQUIREDATEEND { get; set; }
        public string LINEID { get; set; }
        public string WORKSTATID { get; set; }
        public string BINID { get; set; }
        public string BINNO { get; set; }
        public string WORKSTATIONNO { get; set; }
        public string PREPAIRFORMID { get; set; }
        /// <summary>
        /// OLDPREPAIRFORMID is a second form ID beside PREPAIRFORMID; nothing here requires the two
        /// to differ.
        /// </summary>
        public string OLDPREPAIRFORMID { get; set; }
        public string PLACEDISID { get; set; }
        /// <summary>
        /// An int like CONTENT on PrepairForm, reading 0 when unset.
        /// </summary>
        public int CONTENT { get; set; }
        public string STORAGEINDATE { get; set; }
        public string STORAGEINTIME { get; set; }
        public string STORAGEINUSER { get; set; }
        public string REQUESTUSER { get; set; }
        public string ARRIVEDATE { get; set; }
        public string ARRIVETIME { get; set; }
        public string PRINTDATE { get; set; }
        public string PRINTTIME1 { get; set; }
        public string PRINTUSER { get; set; }
        public string IDS { get; set; }
        public string INOUT { get; set; }
    }

    /// <summary>A stock record (库存) of a material handling unit.</summary>
    [Serializable]
    public class Stock
    {
        /// <summary>
        /// StoragDynamic also carries STOCKINFOID, together with old and new bin fields.
        /// </summary>
        public string STOCKINFOID { get; set; }
        public string MATHU { get; set; }
        public string JBARCODE { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNO { get; set; }
        public string MATSORT { get; set; }
        public string CORPID { get; set; }
        public string CORPCODE { get; set; }
        public string BINID { get; set; }
        public string BINNO { get; set; }
        /// <summary>
        /// NEWBIN, NEWBINID, NEWWORKSTATION and NEWWORKSTATIONID sit beside the current bin and
        /// workstation fields on the same row, so one Stock object can carry two places at once.
        /// </summary>
        public string NEWBIN { get; set; }
        public string NEWBINID { get; set; }
        public string WORKSTATIONID { get; set; }
        public string WORKSTATIONNO { get; set; }
        public string NEWWORKSTATION { get; set; }
        public string NEWWORKSTATIONID { get; set; }
        public string LGPLA { get; set; }
        /// <summary>
        /// CPACKFLG, FIFOFLAG, INOROUT and MustOut are strings, so each check compares text.
        /// </summary>
        public string CPACKFLG { get; set; }
        public string FIFOFLAG { get; set; }
        public string INOROUT { get; set; }
        public string MustOut { get; set; }
        /// <summary>
        /// An int that reads 0 when unset; nothing here makes it unique.
        /// </summary>
        public int SEQ { get; set; }
        /// <summary>
        /// Named CREATETIME here rather than CREATEDATE as on most classes.
        /// </summary>
        public DateTime CREATETIME { get; set; }
        public string CREATEUSER { get; set; }
        public string LINEID { get; set; }
        public string LINENO { get; set; }
        public string WERKSID { get; set; }
        public string WERKSNO { get; set; }
        public string BATCH { get; set; }
        public int MATCOUNT { get; set; }
    }

    /// <summary>A goods-out of a material to SAP, with the supplier table it is made from.</summary>
    [Serializable]
    public class HStockOutSap
    {
        public string WORKSTATIONNO { get; set; }
        public string MATSORT { get; set; }
        public string JBARCODE { get; set; }
        /// <summary>
        /// TABLEMAKE and ET_ITA are DataTable objects, which are serializable and so travel with
        /// the object; this class does not define their columns, which must match what the caller
        /// expects.
        /// </summary>
        public DataTable TABLEMAKE { get; set; }
        public DataTable ET_ITA { get; set; }
    }

    /// <summary>A stock relocation (移库) of a handling unit from one bin to another.</summary>
    [Serializable]
    public class StoragDynamic
    {
        public string STOCKINFOID { get; set; }
        public string MATHU { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNO { get; set; }
        public string OLDBINID { get; set; }
        public string OLDBINNO { get; set; }
        public string OLDBINNAME { get; set; }
        public string NEWBINID { get; set; }
        public string NEWBINNAME { get; set; }
        public string NEWBINNO { get; set; }
        /// <summary>
        /// A string status whose values this class does not limit.
        /// </summary>
        public string DYNAMICSTATUS { get; set; }
        public DateTime CREATEDATE { get; set; }
        public string UPDATEUSER { get; set; }
        public DateTime UPDATEDATE { get; set; }
        public string WERKSID { get; set; }
        public string WERKSNO { get; set; }
        public string CORPID { get; set; }
        public string CORPCODE { get; set; }
        public string CORPNAME { get; set; }
        public string AREAID { get; set; }
        public string AREANAME { get; set; }
        public string AREACODE { get; set; }
        public string CARGOTYPEID { get; set; }
        public string CARGOTYPECODE { get; set; }
        public string LINEID { get; set; }
        public string LINENO { get; set; }
        public string NEWWERKSID { get; set; }
        public string NEWWERKSNO { get; set; }
        public string NEWCORPID { get; set; }
        public string NEWCORPCODE { get; set; }
        public string NEWCORPNAME { get; set; }
        public string NEWLINEID { get; set; }
        public string NEWLINENO { get; set; }
        public string Userflag { get; set; }
        /// <summary>
        /// STOCKS is one string, not a list of Stock objects.
        /// </summary>
        public string STOCKS { get; set; }
    }

    /// <summary>A line of a transport order (运单).</summary>
    [Serializable]
    public class TransportFormDetail
    {
    }

    /// <summary>A boxed goods row posted by the boxing page.</summary>
    [Serializable]
    public class GoodsboxInfo
    {
        /// <summary>
        /// GETMATERIALSNO is the only property, with the same name and type as on GoodsBoxForm.
        /// </summary>
        public string GETMATERIALSNO { get; set; }
    }

    /// <summary>A goods-box list (料箱清单) made by the boxing page.</summary>
    [Serializable]
    public class GoodsBoxForm
    {
        /// <summary>
        /// Matches GoodsboxInfo.GETMATERIALSNO by name and type.
        /// </summary>
        public string GETMATERIALSNO { get; set; }
    }

    /// <summary>The import of material requests.</summary>
    [Serializable]
    public class ImportBus
    {
    }
}
