/*
 * Integration tests that drive the stock scanning endpoints of the app on port 8081 through
 * AppClient and check both the replies and the rows left in the database through TestDb. Each test
 * builds a fresh Yard, which writes a part, its bins and two workstations, then makes labels on
 * those bins. Scan posts a form and flattens the JSON reply to a string, Stored reads back the
 * newest Stock row of a label, and In books labels in before a goods-out test. Several tests
 * depend on the order of calls on one AppClient, because later requests omit values that an
 * earlier request supplied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace TELVENEX.Tests
{
    /// <summary>PLP goods-in and goods-out scanning (StockController, port 8081).</summary>
    public class PLPStockTests
    {
        /// <summary>A part with its bins (free, in-locked, out-locked, another), a workstation on the bins' line and one on another line.</summary>
        private class Yard
        {
            /// <summary>
            /// Part, part number, line and request values come from AppClient.Unique when the Yard
            /// is built; the part number is upper-cased.
            /// </summary>
            public readonly string Mat = AppClient.Unique("m"), MatNo = AppClient.Unique("MN").ToUpper(), Line = AppClient.Unique("l"), Req = AppClient.Unique("r");
            public readonly string Bin1, Bin2, BinInLock, BinOutLock, Ws, WsOther;

            public Yard()
            {
                // The material row points at sort number MatNo + "S", and the sort row below
                // carries that number, which the sort-table check in the supplier test looks for.
                TestDb.Execute("INSERT INTO Material (MATERIALID, MATERIALNO, MATSORTNO) VALUES (@p0, @p1, @p2)", Mat, MatNo, MatNo + "S");
                TestDb.Execute("INSERT INTO MaterialSort (MATSORTID, MATSORTNO, SORTNAME) VALUES (@p0, @p1, '冲压件')", Mat + "s", MatNo + "S");
                // Bin1 and Bin2 have no lock, BinInLock has only the goods-in lock set to "1", and
                // BinOutLock has only the goods-out lock set to "1".
                Bin1 = BinOf("0", "0"); Bin2 = BinOf("0", "0"); BinInLock = BinOf("1", "0"); BinOutLock = BinOf("0", "1");
                // Workstation numbers keep the first 5 characters and bin numbers keep the first
                // 9.
                Ws = AppClient.Unique("W").Substring(0, 5).ToUpper(); WsOther = AppClient.Unique("X").Substring(0, 5).ToUpper();
                // Ws sits on the Yard's line and carries the part, but WsOther sits on line 'none'
                // with no material. The tests therefore expect WsOther to have no bin for the
                // part.
                TestDb.Execute("INSERT INTO WorkStation (WORKSTATID, WORKSTATIONNO, LINEID, MATERIALID) VALUES (@p0, @p0, @p1, @p2), (@p3, @p3, 'none', NULL)", Ws, Line, Mat, WsOther);
            }

            /// <summary>
            /// Every bin made here carries the Yard's part and line and differs only in its two
            /// lock flags.
            /// </summary>
            private string BinOf(string inLock, string outLock)
            {
                string no = AppClient.Unique("B").Substring(0, 9).ToUpper();
                TestDb.Execute("INSERT INTO StorageBin (BINID, BINNO, MATERIALID, LINEID, INSTORAGELOCK, OUTSTORAGELOCK) VALUES (@p0, @p0, @p1, @p2, @p3, @p4)", no, Mat, Line, inLock, outLock);
                return no;
            }

            /// <summary>A new label (20 characters) of the part, kept on bin (null: none), of request req.</summary>
            public string Label(string bin, string req = null)
            {
                // "T" plus 32 hex digits is cut to 20 characters and upper-cased, so every label
                // is exactly 20 characters long.
                string hu = ("T" + Guid.NewGuid().ToString("N")).Substring(0, 20).ToUpper();
                // A null bin also leaves the workstation null. Without req, each label gets its
                // own request value, so only labels given the same req form one complete set.
                TestDb.Execute("INSERT INTO PrepairForm (PREPAIRFORMID, MATHU, MATERIALID, MATERIALNO, BINID, BINNO, WORKSTATID, WORKSTATIONNO, REQUESTID) VALUES (UUID(), @p0, @p1, @p2, @p3, @p3, @p4, @p4, @p5)",
                    hu, Mat, MatNo, bin, bin == null ? null : Ws, req ?? AppClient.Unique("r"));
                return hu;
            }
        }

        /// <summary>
        /// Reads a column of the latest Stock row of the label, ordered by CREATETIME. Tests
        /// compare the result with "" to mean that no stock row holds a value. The column name is
        /// pasted into the SQL, and the tests pass only fixed names such as SEQ, INOROUT or
        /// CPACKFLG.
        /// </summary>
        private static string Stored(string hu, string column = "BINNO")
        {
            return Convert.ToString(TestDb.Scalar("SELECT " + column + " FROM Stock WHERE MATHU = @p0 ORDER BY CREATETIME DESC LIMIT 1", hu));
        }

        /// <summary>The reply of a scan action: the JSON string it answers, or the JSON text of an object.</summary>
        private static string Scan(AppClient app, string action, params string[] nameValues)
        {
            // The arguments alternate name and value, so ("BINNO", "null") sends BINNO=null. A
            // repeated name keeps its last value, and an odd count throws at the final name.
            Dictionary<string, string> form = new Dictionary<string, string>();
            for (int i = 0; i < nameValues.Length; i += 2) form[nameValues[i]] = nameValues[i + 1];
            // A JSON string reply such as "\"1库位不存在：NOBIN\"" is unwrapped to its text. An array or
            // object is written back compactly, so tests can match a prefix such as "OK[" or "[".
            JToken t = JToken.Parse(app.Ok(app.Post("/Stock/" + action, form, true)));
            return t.Type == JTokenType.String ? (string)t : t.ToString(Newtonsoft.Json.Formatting.None);
        }

        /// <summary>
        /// Each page in the data is fetched on its own and must contain a stockCall('/Stock/ script
        /// call.
        /// </summary>
        [Theory]
        [InlineData("StorageIn"), InlineData("NoSiteStockIn"), InlineData("ZStockInOut"), InlineData("StorageInByRandom"), InlineData("StockOut"), InlineData("StockOutByReqType"), InlineData("DZStockOut")]
        [InlineData("NewStockOut"), InlineData("HStockOutByWelding"), InlineData("OutBySingle"), InlineData("CpackOut"), InlineData("R3ReqMat"), InlineData("DzStorageIn"), InlineData("StorageInDZ")]
        public void Scan_pages_open(string page)
        {
            using (AppClient app = new AppClient(8081))
                Assert.Contains("stockCall('/Stock/", app.Ok(app.Get("/Stock/" + page)));
        }

        [Fact]
        public void Regular_goods_in_puts_the_label_on_the_scanned_bin_once()
        {
            Yard y = new Yard();
            string a = y.Label(y.Bin1), b = y.Label(y.Bin1);
            using (AppClient app = new AppClient(8081))
            {
                // The barcode has text after the 20-character label, and it is scanned on Bin2
                // while the label names Bin1. The reply reports a difference, and the stock row
                // takes the scanned Bin2.
                Assert.Equal("1PLP入库成功,存在差异", Scan(app, "StoragecheckBinIn", "JBARCODE", a + "EXTRA", "BINNO", y.Bin2));
                Assert.Equal(y.Bin2, Stored(a));
                // A second goods-in of the same label is refused, and the reply names the bin it
                // already occupies.
                Assert.Equal("1该标签已入库，库位：" + y.Bin2, Scan(app, "StoragecheckBinIn", "JBARCODE", a, "BINNO", y.Bin1));
                // The literal "null" stands for no scanned bin, so b lands on its label's own
                // Bin1, and the empty reply means success.
                Assert.Equal("", Scan(app, "StoragecheckBinIn", "JBARCODE", b, "BINNO", "null"));
                Assert.Equal(y.Bin1, Stored(b));
                Assert.StartsWith("1标签不存在", Scan(app, "StoragecheckBinIn", "JBARCODE", "NOSUCHLABEL000000000", "BINNO", "null"));
                Assert.Equal("1库位已锁定，不能入库：" + y.BinInLock, Scan(app, "StockInByBin", "JBARCODE", y.Label(y.Bin1), "BINNO", y.BinInLock));
                Assert.Equal("1库位不存在：NOBIN", Scan(app, "StoragecheckBinInMsg", "JBARCODE", y.Label(y.Bin1), "BINNO", "NOBIN"));
                // StoragecheckBinInMsg answers "OK[" when the scanned bin matches the label's bin,
                // and it answers with the difference prefix when the bins differ.
                Assert.StartsWith("OK[", Scan(app, "StoragecheckBinInMsg", "JBARCODE", y.Label(y.Bin1), "BINNO", y.Bin1));
                Assert.StartsWith("1PLP入库成功,存在差异", Scan(app, "StoragecheckBinInMsg", "JBARCODE", y.Label(y.Bin1), "BINNO", y.Bin2));
            }
        }

        [Fact]
        public void Goods_in_of_a_label_without_bin_asks_for_one_or_takes_the_workstations()
        {
            Yard y = new Yard();
            string a = y.Label(null), b = y.Label(null);
            using (AppClient app = new AppClient(8081))
            {
                // A label without a bin, scanned without a bin, gets an array of choices back, and
                // no stock row is written.
                Assert.StartsWith("[", Scan(app, "StoragecheckBinIn", "JBARCODE", b, "BINNO", "null"));
                Assert.Equal("", Stored(b));
                Assert.Equal("", Scan(app, "StockInByBin", "JBARCODE", b, "BINNO", y.Bin2));
                Assert.Equal(y.Bin2, Stored(b));
                // StockInBinChange takes only the label and reports the bin where b was just
                // stored.
                Assert.Equal("1该标签已入库，库位：" + y.Bin2, Scan(app, "StockInBinChange", "JBARCODE", b));
                Assert.Contains(a, Scan(app, "StoragecheckBinIn", "JBARCODE", a, "BINNO", "null"));
                // WsOther has no bin for this part, so goods-in by that workstation is refused;
                // goods-in by Ws succeeds and records Ws on the stock row.
                Assert.Equal("1该工位没有该零件的库位：" + y.WsOther, Scan(app, "StockInByWorkStationNo", "JBARCODE", a, "WORKSTATIONNO", y.WsOther));
                Assert.Equal("", Scan(app, "StockInByWorkStationNo", "JBARCODE", a, "WORKSTATIONNO", y.Ws));
                Assert.Equal(y.Ws, Stored(a, "WORKSTATIONNO"));
            }
        }

        [Fact]
        public void Goods_in_by_workstation_takes_the_workstations_bin_not_an_earlier_scans()
        {
            Yard y = new Yard();
            string other = AppClient.Unique("O").Substring(0, 9).ToUpper(), a = y.Label(null), b = y.Label(null), c = y.Label(null);
            // This bin holds the same part on line 'none', so scanning b onto it must not steer
            // where c lands later.
            TestDb.Execute("INSERT INTO StorageBin (BINID, BINNO, MATERIALID, LINEID) VALUES (@p0, @p0, @p1, 'none')", other, y.Mat);
            // The expected bin is the smallest bin number on the Yard's line whose goods-in lock
            // is not "1". That range covers Bin1, Bin2 and BinOutLock but leaves out BinInLock.
            string first = Convert.ToString(TestDb.Scalar("SELECT MIN(BINNO) FROM StorageBin WHERE LINEID = @p0 AND INSTORAGELOCK <> '1'", y.Line));
            using (AppClient app = new AppClient(8081))
            {
                Assert.StartsWith("[", Scan(app, "StoragecheckBinIn", "JBARCODE", a, "BINNO", "null"));
                Assert.Equal("", Scan(app, "StockInByBin", "JBARCODE", b, "BINNO", other));
                Assert.Equal("", Scan(app, "StockInByWorkStationNo", "JBARCODE", c, "WORKSTATIONNO", y.Ws));
                Assert.Equal(first, Stored(c));
            }
        }

        [Fact]
        public void Goods_in_without_location_offers_the_workstation_and_its_bins()
        {
            Yard y = new Yard();
            string a = y.Label(y.Bin1), b = y.Label(y.Bin1);
            using (AppClient app = new AppClient(8081))
            {
                // With every location field empty, the reply is "B|" followed by the workstation
                // twice and then a bin array.
                Assert.StartsWith("B|" + y.Ws + "|" + y.Ws + "|[", Scan(app, "NewStockIn", "JBARCODE", a, "BINID", "", "BIN", "", "WORKSTATIONID", "", "WORKSTATION", ""));
                string bins = Scan(app, "GetBinByWorkStation", "JBARCODE", a, "WORKSTATIONID", y.Ws);
                Assert.StartsWith("1|", bins);
                Assert.Contains(y.Bin2, bins);
                // For a workstation without bins of the part, the reply is the code "2" followed
                // by an empty array.
                Assert.Equal("2|[]", Scan(app, "GetBinByWorkStation", "JBARCODE", a, "WORKSTATIONID", y.WsOther));
                // Unknown labels, long or short, are echoed upper-cased after the not-found
                // message.
                Assert.Equal("1标签不存在：UNKNOWNLABEL00000001", Scan(app, "NewStockIn", "JBARCODE", "unknownlabel00000001", "BINID", "", "BIN", "", "WORKSTATIONID", "", "WORKSTATION", ""));
                Assert.Equal("1标签不存在：SHORT", Scan(app, "NewStockIn", "JBARCODE", "short", "BINID", "", "BIN", "", "WORKSTATIONID", "", "WORKSTATION", ""));
                // Giving a workstation with no bins yields an "S[" reply and writes no stock row.
                Assert.StartsWith("S[", Scan(app, "NewStockIn", "JBARCODE", a, "BINID", "", "BIN", "", "WORKSTATIONID", y.WsOther, "WORKSTATION", ""));
                Assert.Equal("", Stored(a));
                // After that S reply, a scan of a with a bin is refused as already stored, and the
                // reply names no bin.
                Assert.Equal("1该标签已入库，库位：无库位", Scan(app, "NewStockIn", "JBARCODE", a, "BINID", y.Bin1, "BIN", "", "WORKSTATIONID", "", "WORKSTATION", ""));
                Assert.Equal("", Scan(app, "NewStockIn", "JBARCODE", b, "BINID", y.Bin2, "BIN", "", "WORKSTATIONID", "", "WORKSTATION", ""));
                Assert.Equal(y.Bin2, Stored(b));
            }
        }

        [Fact]
        public void Work_order_goods_in_keeps_the_label_and_stores_it_on_the_system_or_the_physical_bin()
        {
            Yard y = new Yard();
            string a = y.Label(y.Bin1), b = y.Label(y.Bin1);
            using (AppClient app = new AppClient(8081))
            {
                // StockInByRandom answers with an array whose first row carries the scanned label.
                Assert.Equal(a, (string)JArray.Parse(Scan(app, "StockInByRandom", "JBARCODE", a))[0]["MATHU"]);
                // YesOrNo takes only a bin and gives "" for the label's own bin. After b is
                // scanned, it gives "2" for another bin.
                Assert.Equal("", Scan(app, "YesOrNo", "BINNO", y.Bin1));
                Assert.Equal("", Scan(app, "StorageInBySecond", "JBARCODE", a, "CORPCODE", "", "BINNO", y.Bin1));
                Assert.Equal("1该标签已入库，库位：" + y.Bin1, Scan(app, "StorageInBySecond", "JBARCODE", a, "CORPCODE", "", "BINNO", y.Bin1));
                Assert.StartsWith("1该标签已入库", Scan(app, "StockInByRandom", "JBARCODE", a));
                // YesOrNo and StorageInByThird below carry no label, yet the final Stored(b) finds
                // b on Bin2. They rely on this scan of b made earlier on the same AppClient.
                Scan(app, "StockInByRandom", "JBARCODE", b);
                Assert.Equal("2", Scan(app, "YesOrNo", "BINNO", y.Bin2));
                Assert.Equal("1库位已锁定，不能入库：" + y.BinInLock, Scan(app, "StorageInByThird", "BINNO", y.BinInLock));
                Assert.Equal("1PLP入库成功,存在差异", Scan(app, "StorageInByThird", "BINNO", y.Bin2));
                Assert.Equal(y.Bin2, Stored(b));
            }
        }

        [Fact]
        public void R3_and_whole_engine_goods_in_show_the_label_and_the_PPC_prompt()
        {
            Yard y = new Yard();
            // A pull row for the part number makes CheckR3Mat answer with that row's MSG text.
            TestDb.Execute("INSERT INTO IPPC_PULLMAT (MATNR, MSG) VALUES (@p0, 'PPC拉动物料')", y.MatNo);
            string a = y.Label(y.Bin1), z = y.Label(y.Bin2);
            using (AppClient app = new AppClient(8081))
            {
                Assert.Contains(a, Scan(app, "StockIn", "MATHU", a));
                Assert.Equal("PPC拉动物料", Scan(app, "CheckR3Mat", "JBARCODE", a));
                Assert.StartsWith("OK[", Scan(app, "StockInBackMsg", "JBARCODE", a));
                // With bin "null", the label goes to its own Bin1.
                Assert.Equal("", Scan(app, "StorageInBySecond", "JBARCODE", a, "CORPCODE", "", "BINNO", "null"));
                Assert.Equal(y.Bin1, Stored(a));
                Assert.StartsWith("1该标签已入库", Scan(app, "StockInBackMsg", "JBARCODE", a));
                // StockInZZJ needs only the label and stores it on the label's bin, Bin2.
                Assert.Equal("", Scan(app, "StockInZZJ", "MATHU", z));
                Assert.Equal(y.Bin2, Stored(z));
                Assert.StartsWith("1该标签已入库", Scan(app, "StockInZZJ", "MATHU", z));
            }
        }

        [Fact]
        public void Tool_holder_goods_in_checks_the_label_then_stores_it()
        {
            Yard y = new Yard();
            string a = y.Label(y.Bin1), b = y.Label(y.Bin1);
            using (AppClient app = new AppClient(8081))
            {
                // The first tool-holder scan answers "C[" with a bin list that includes Bin2.
                string first = Scan(app, "DzStockInFrist", "JBARCODE", a, "WORKSTATIONID", "", "WORKSTATION", "");
                Assert.StartsWith("C[", first);
                Assert.Contains(y.Bin2, first);
                // With flag "2", the save answers "True||" and then the part number, and it writes
                // SEQ "3". Repeating it with flag "1" answers "False|" with the already-stored
                // message.
                Assert.StartsWith("True||" + y.MatNo + "|", Scan(app, "StorageInDZOK", "JBARCODE", a, "BINNO", y.Bin2, "BinID", "", "ConfirmBInNO", "", "flag", "2"));
                Assert.Equal("3", Stored(a, "SEQ"));
                Assert.StartsWith("False|该标签已入库", Scan(app, "StorageInDZOK", "JBARCODE", a, "BINNO", y.Bin2, "BinID", "", "ConfirmBInNO", "", "flag", "1"));
                Assert.StartsWith("E", Scan(app, "DzStockInFrist", "JBARCODE", a, "WORKSTATIONID", "", "WORKSTATION", ""));
                // This action prefixes its lock refusal with "2" and answers "1" on success,
                // unlike the "1"-prefixed refusals of the other goods-in actions.
                Assert.Equal("2库位已锁定，不能入库：" + y.BinInLock, Scan(app, "StorageInDZSave", "JBARCODE", b, "BINNO", y.BinInLock));
                Assert.Equal("1", Scan(app, "StorageInDZSave", "JBARCODE", b, "BINNO", y.Bin1));
                Assert.Equal(y.Bin1, Stored(b));
            }
        }

        /// <summary>
        /// Books each label in on its own bin by scanning with bin "null". Each reply must be
        /// empty, so a label without a bin fails here.
        /// </summary>
        private static string[] In(AppClient app, Yard y, params string[] hus)
        {
            foreach (string hu in hus) Assert.Equal("", Scan(app, "StoragecheckBinIn", "JBARCODE", hu, "BINNO", "null"));
            return hus;
        }

        [Fact]
        public void Goods_out_takes_the_label_off_and_refuses_what_is_not_there_or_locked()
        {
            Yard y = new Yard();
            using (AppClient app = new AppClient(8081))
            {
                // The out-locked bin still accepts goods-in, because only its goods-out lock is
                // set.
                string a = In(app, y, y.Label(y.Bin1))[0], locked = In(app, y, y.Label(y.BinOutLock))[0];
                Assert.Equal("", Scan(app, "StockOutBySingle", "MATHU", a));
                // INOROUT reads "1" for a label in stock and "2" after goods-out.
                Assert.Equal("2", Stored(a, "INOROUT"));
                Assert.Equal("该标签不在库存中：" + a, Scan(app, "StockOutBySingle", "MATHU", a));
                Assert.Equal("库位已锁定，不能出库：" + y.BinOutLock, Scan(app, "StockOutBySingle", "MATHU", locked));
                // HStockOut answers with an object holding result and msg; this label was never
                // booked in, so result is false.
                JObject h = JObject.Parse(Scan(app, "HStockOut", "MATHU", y.Label(y.Bin1)));
                Assert.False((bool)h["result"]);
                Assert.StartsWith("该标签不在库存中", (string)h["msg"]);
            }
        }

        [Fact]
        public void FIFO_C_shell_and_complete_set_goods_out_keep_their_rules()
        {
            Yard y = new Yard();
            using (AppClient app = new AppClient(8081))
            {
                string[] f = In(app, y, y.Label(y.Bin1), y.Label(y.Bin1));
                // Moving f[0]'s CREATETIME back an hour makes it the older label. FIFO goods-out
                // then refuses f[1] and names f[0], and it allows f[1] once f[0] has left.
                TestDb.Execute("UPDATE Stock SET CREATETIME = CREATETIME - INTERVAL 1 HOUR WHERE MATHU = @p0", f[0]);
                Assert.Equal("先进先出：请先出库 " + f[0], (string)JObject.Parse(Scan(app, "FIFOStockOut", "MATHU", f[1]))["msg"]);
                Assert.Equal("", (string)JObject.Parse(Scan(app, "FIFOStockOut", "MATHU", f[0]))["msg"]);
                Assert.True((bool)JObject.Parse(Scan(app, "FIFOStockOut", "MATHU", f[1]))["result"]);

                string c = In(app, y, y.Label(y.Bin1))[0];
                // C-shell goods-out is refused until a CpackPlaceMat row registers the part, and
                // it then sets CPACKFLG to "1".
                Assert.Equal("不是C壳零件：" + y.MatNo, Scan(app, "CpackOutSingle", "MATHU", c));
                TestDb.Execute("INSERT INTO CpackPlaceMat (CPACKPLACEMATID, MATERIALID, MATERIALNO) VALUES (UUID(), @p0, @p1)", y.Mat, y.MatNo);
                Assert.Equal("", Scan(app, "CpackOutSingle", "MATHU", c));
                Assert.Equal("1", Stored(c, "CPACKFLG"));

                // s1 and s2 share y.Req, so they form one complete set, and s2 has not been booked
                // in yet.
                string s1 = In(app, y, y.Label(y.Bin1, y.Req))[0], s2 = y.Label(y.Bin1, y.Req);
                // While s2 is missing, MustOut refuses and s1 stays in stock. Once s2 is in,
                // MustOut on s1 also takes s2 out.
                Assert.Equal("齐套未到齐，不在库存中：" + s2, Scan(app, "MustOut", "MATHU", s1));
                Assert.Equal("1", Stored(s1, "INOROUT"));
                In(app, y, s2);
                Assert.Equal("", Scan(app, "MustOut", "MATHU", s1));
                Assert.Equal("2", Stored(s2, "INOROUT"));
            }
        }

        [Fact]
        public void Posting_and_multi_label_goods_out_take_all_labels_or_none()
        {
            Yard y = new Yard();
            using (AppClient app = new AppClient(8081))
            {
                string[] p = In(app, y, y.Label(y.Bin1), y.Label(y.Bin1));
                string missing = y.Label(y.Bin1);
                // One missing label in the comma-separated list refuses the whole request, so p[0]
                // stays in. With both labels present, both go out.
                Assert.Equal("该标签不在库存中：" + missing, Scan(app, "ReqStockOut", "JBARCODES", p[0] + "," + missing));
                Assert.Equal("1", Stored(p[0], "INOROUT"));
                Assert.Equal("", Scan(app, "ReqStockOut", "JBARCODES", p[0] + "," + p[1]));
                Assert.Equal("2", Stored(p[1], "INOROUT"));

                string[] d = In(app, y, y.Label(y.Bin1), y.Label(y.Bin1));
                // Here the labels are separated by a space, and the reply's dt holds one entry per
                // label. The following welding goods-out then finds d[0] no longer in stock.
                JObject r = JObject.Parse(Scan(app, "DZDWStockOut", "JBARCODES", d[0] + " " + d[1]));
                Assert.Equal(2, r["dt"].Count());
                Assert.Equal("该标签不在库存中：" + d[0], Scan(app, "HStockOutByWeldingJ", "JBARCODES", d[0]));

                string[] s = In(app, y, y.Label(y.Bin1, y.Req), y.Label(y.Bin1, y.Req));
                // Taking out one label of a set also takes out its partner s[1]. A later
                // MustOutReq on s[0] answers with result false.
                Assert.Equal("", Scan(app, "MustOutReq1", "JBARCODES", s[0]));
                Assert.Equal("2", Stored(s[1], "INOROUT"));
                Assert.False((bool)JObject.Parse(Scan(app, "MustOutReq", "JBARCODES", s[0]))["result"]);
            }
        }

        [Fact]
        public void Supplier_choice_posts_the_request_to_SAP_and_complete_set_to_PPC()
        {
            Yard y = new Yard();
            // The part has two schedule lines, from V1 and from V2, which become the supplier
            // choices in the dialog.
            TestDb.Execute("INSERT INTO SAP_SCHEDLINE (MATNR, LIFNR, EBELN, PLAN) VALUES (@p0, 'V1', '450001', '10'), (@p0, 'V2', '450002', '20')", y.MatNo);
            using (AppClient app = new AppClient(8081))
            {
                string a = In(app, y, y.Label(y.Bin1))[0];
                Assert.Contains(y.Ws, Scan(app, "BindWorkTable", "MATHU", a));
                Assert.Contains(y.MatNo + "S", Scan(app, "BindMatSortTable", "MATHU", a));
                string dialog = app.Ok(app.Get("/Stock/BindMakeTable?JBARCODE=" + a + "&WORKNO=" + y.Ws + "&MATSORTNO="));
                Assert.Contains("value=\"V1\"", dialog);
                Assert.Contains("value=\"V2\"", dialog);
                // Save receives only the supplier, so it depends on the BindMakeTable call above
                // for the label.
                Assert.Equal("", Scan(app, "Save", "make", "V2"));
                Assert.Equal("V2", Convert.ToString(TestDb.Scalar("SELECT LIFNR FROM SAP_SUPPLYREQ WHERE MATHU = @p0", a)));
                Assert.Contains("MinPrice').innerText='标签不存在'", app.Ok(app.Get("/Stock/BindMakeTable?JBARCODE=NOSUCHLABEL000000000&WORKNO=&MATSORTNO=")));

                // SaveH refuses a supplier without a schedule line for the part. An accepted SaveH
                // adds a second request row for the label instead of replacing the first.
                Assert.Equal("该供应商不供此零件：V9", Scan(app, "SaveH", "make", "V9", "MATHU", a));
                Assert.Equal("", Scan(app, "SaveH", "make", "V1", "MATHU", a));
                Assert.Equal(2, Convert.ToInt32(TestDb.Scalar("SELECT COUNT(*) FROM SAP_SUPPLYREQ WHERE MATHU = @p0", a)));

                // SupplierReq takes the label out of stock and writes a request row with the
                // workstation. A repeat is refused with the incomplete-set message, and
                // CancelRemark removes the request row.
                Assert.Equal("", Scan(app, "SupplierReq", "MATHU", a, "WORKNO", y.Ws, "MATSORTNO", "S1"));
                Assert.Equal("2", Stored(a, "INOROUT"));
                Assert.Equal(y.Ws, Convert.ToString(TestDb.Scalar("SELECT WORKSTATIONNO FROM IPPC_SUPPREQ WHERE MATHU = @p0", a)));
                Assert.StartsWith("齐套未到齐", Scan(app, "SupplierReq", "MATHU", a, "WORKNO", y.Ws, "MATSORTNO", "S1"));
                Assert.Equal("", Scan(app, "CancelRemark", "MATHU", a));
                Assert.Equal(0, Convert.ToInt32(TestDb.Scalar("SELECT COUNT(*) FROM IPPC_SUPPREQ WHERE MATHU = @p0", a)));
            }
        }
    }
}
