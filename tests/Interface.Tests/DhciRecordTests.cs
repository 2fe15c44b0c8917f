/*
 * Checks the DHCI binary records. Send writes the short type name and then the object's Store
 * data, and Receive creates that type by name and calls Load. Receive also asserts that Load used
 * up the whole file, so any difference between what Store writes and what Load reads shows up as a
 * failure. Several tests write the records byte by byte, in the order Load reads them, to copy
 * what the heating-load program sends. Each test instance gets its own temp file, which Dispose
 * deletes.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Talrovel.Interface.Global;
using Talrovel.Interface.DHCI;
using Xunit;

namespace Interface.Tests
{
    /// <summary>
    /// The DHCI interface records (156): each payload is the short type name followed by the
    /// object's own Store data, in code page 1252, and is read back by creating that type in the
    /// Talrovel.Interface.DHCI namespace and calling Load (as the heating-load connection does).
    /// </summary>
    public class DhciRecordTests : IDisposable
    {
        /// <summary>
        /// BinaryWriter and BinaryReader write and read each string as a length prefix followed by
        /// its bytes in this code page, so umlauts take one byte each.
        /// </summary>
        private static readonly Encoding Cp1252 = Encoding.GetEncoding(1252);
        /// <summary>
        /// xUnit creates a new instance for each test, so each test writes its own file.
        /// </summary>
        private readonly string path = Path.Combine(Path.GetTempPath(), "dhci-" + Guid.NewGuid().ToString("N") + ".bin");

        /// <summary>
        /// xUnit calls this after each test; File.Delete does not throw when the file was never
        /// created.
        /// </summary>
        public void Dispose() => File.Delete(path);

        /// <summary>
        /// Assembly.CreateInstance returns null for an unknown type name, and casting null to a
        /// class type succeeds. An unknown name therefore gives null here instead of an exception.
        /// </summary>
        private static T Create<T>(string typeName) where T : class
            => (T)typeof(IDHCIObj).Assembly.CreateInstance("Talrovel.Interface.DHCI." + typeName);

        /// <summary>
        /// GetType().Name writes the short name without the namespace, which Create adds back when
        /// reading. Disposing the writer flushes the data and closes the file.
        /// </summary>
        private void Send(IDHCIObj data)
        {
            using (BinaryWriter bw = new BinaryWriter(File.Create(path), Cp1252))
            {
                bw.Write(data.GetType().Name);
                data.Store(bw);
            }
        }

        /// <summary>
        /// Mirrors Send: it reads the name, creates the object, and lets Load read the rest.
        /// </summary>
        private IDHCIObj Receive()
        {
            using (BinaryReader br = new BinaryReader(File.OpenRead(path), Cp1252))
            {
                IDHCIObj data = Create<IDHCIObj>(br.ReadString());
                data.Load(br);
                // Fails when Load stops before the end of the file, for example when Store writes
                // a field that Load never reads.
                Assert.Equal(br.BaseStream.Length, br.BaseStream.Position);
                return data;
            }
        }

        /// <summary>
        /// Builds a list with one element each of four kinds: a polygon, a number, a text and a
        /// split element that holds one point.
        /// </summary>
        private static IDHCIObjs SampleList()
        {
            IDHCIObjs list = Create<IDHCIObjs>("DHCIObjs");
            DHCIObj3D polygon = new DHCIObj3D();
            // Two points; index 1 is the second point, and its X and Z are set while the other
            // coordinates keep their initial values.
            polygon.SetCount(2);
            polygon.SetCoordX(1, 4.5);
            polygon.SetCoordZ(1, -2.75);
            list.Add(polygon);
            list.Add(new DHCIObjDouble { Value = 21.5 });
            IDHCIObjString text = Create<IDHCIObjString>("DHCIObjString");
            text.Data = "Wärmebrücke Süd";
            list.Add(text);
            IDHCIObjSplBtl split = Create<IDHCIObjSplBtl>("DHCIObjSplBtl");
            split.ID = "AW-7";
            IDHCIObjSplPnt point = Create<IDHCIObjSplPnt>("DHCIObjSplPnt");
            point.Y = 3.25;
            split.Add(point);
            list.Add(split);
            return list;
        }

        [Fact]
        public void RecordListIsWrittenAndReadBack()
        {
            Send(SampleList());
            IDHCIObjs read = (IDHCIObjs)Receive();

            // The elements come back in the order they were added.
            Assert.Equal(4, read.Count);
            IDHCIObj3D polygon = (IDHCIObj3D)read[0];
            Assert.Equal((2, 4.5, -2.75), (polygon.Count, polygon.GetCoordX(1), polygon.GetCoordZ(1)));
            Assert.Equal(21.5, ((DHCIObjDouble)read[1]).Value);
            Assert.Equal("Wärmebrücke Süd", ((IDHCIObjString)read[2]).Data);
            IDHCIObjSplBtl split = (IDHCIObjSplBtl)read[3];
            Assert.Equal(("AW-7", 3.25), (split.ID, split[0].Y));
        }

        [Fact]
        public void MalformedRecordsAreRejected()
        {
            // A list element naming a type the interface does not hold cannot be created.
            byte[] good;
            Send(SampleList());
            good = File.ReadAllBytes(path);
            // The wrong name has the same length as the right one, so the string's length prefix
            // still fits. The reader reaches that element, Create returns null, and calling Load
            // on null throws NullReferenceException.
            string text = Cp1252.GetString(good).Replace("DHCIObjDouble", "DHCIObjDoubel");
            File.WriteAllBytes(path, Cp1252.GetBytes(text));
            Assert.Throws<NullReferenceException>(() => Receive());

            // A payload cut short ends before the data its type needs.
            File.WriteAllBytes(path, good.AsSpan(0, good.Length - 5).ToArray());
            Assert.Throws<EndOfStreamException>(() => Receive());
        }

        [Fact]
        public void CloneCopiesThroughStoreAndLoad()
        {
            IDHCIObjs list = SampleList();
            // The original is changed after cloning; the copy must keep the old text and the
            // polygon's coordinate.
            IDHCIObjs copy = (IDHCIObjs)list.Clone();
            ((IDHCIObjString)list[2]).Data = "geändert";
            Assert.Equal("Wärmebrücke Süd", ((IDHCIObjString)copy[2]).Data);
            Assert.Equal(4.5, ((IDHCIObj3D)copy[0]).GetCoordX(1));
        }

        [Fact]
        public void RadiatorResultIsReadAfterItsPoints()
        {
            // The heating-load program answers with the points, the base fields and the radiator fields.
            using (BinaryWriter bw = new BinaryWriter(File.Create(path), Cp1252))
            {
                bw.Write("DHCIObjHeizkoerper");
                // One point, with X 1, Y 2 and Z 0; GetCoordY(0) reads back the 2.0.
                bw.Write(1); bw.Write(1.0); bw.Write(2.0); bw.Write(0.0);
                bw.Write("W"); bw.Write(0); bw.Write("0.01"); bw.Write("Küche"); bw.Write(1);
                bw.Write(";E1"); bw.Write("HK 1"); bw.Write(2); bw.Write("R-1");
                bw.Write("V1"); bw.Write(15);
                // The third double, 1450, comes back as Leistung.
                foreach (double d in new[] { 2.5, 1200, 1450, 1300, 62.4, 70, 20, 4.2 }) bw.Write(d);
                bw.Write("radiator");
                bw.Write("AF-1"); bw.Write(35.0); bw.Write("Muster"); bw.Write("Typ 22"); bw.Write("22-600");
                // Laenge is compared as an int, so the 1200 it returns is this integer and not the
                // double of the same value.
                bw.Write(600); bw.Write(1200); bw.Write(110); bw.Write(24);
                // The last string is read as VentilTgaNummer.
                bw.Write("Ventil AG"); bw.Write("2024-01-01"); bw.Write("TGA-9");
            }
            IDHCIObjHeizkoerper hk = (IDHCIObjHeizkoerper)Receive();
            Assert.Equal((2.0, "Küche", 1450.0, 1200, "TGA-9"), (hk.GetCoordY(0), hk.RaumBezeichnung, hk.Leistung, hk.Laenge, hk.VentilTgaNummer));
        }

        [Fact]
        public void CalculationMessageIsReadWithTheObjectsItNames()
        {
            // A message of the heating-load program: severity, the IDs of its objects, text, code.
            using (BinaryWriter bw = new BinaryWriter(File.Create(path), Cp1252))
            {
                bw.Write("DHCIMsg");
                // The severity is written as an int, and the object IDs are joined with "|".
                bw.Write((int)MsgTypes.Error); bw.Write("R-1|R-2"); bw.Write("Raum ohne Heizfläche"); bw.Write(17);
            }
            byte[] sent = File.ReadAllBytes(path);
            Msg msg = (Msg)Receive();

            Assert.Equal((MsgTypes.Error, "Raum ohne Heizfläche", 17), (msg.type, msg.text, msg.code));
            Assert.Equal(new[] { "R-1", "R-2" }, msg.selectedObjects.Select(o => o.ID));
            // Each ID in the list becomes a selection of type Object.
            Assert.All(msg.selectedObjects, o => Assert.Equal(SelectionType.Object, o.Type));
            Send((IDHCIObj)msg);
            // Writing the message back gives the same bytes, so Store here is the exact inverse of
            // Load.
            Assert.Equal(sent, File.ReadAllBytes(path));

            // A message that names no object selects none.
            using (BinaryWriter bw = new BinaryWriter(File.Create(path), Cp1252))
            {
                bw.Write("DHCIMsg");
                // An empty ID string gives an empty selection list, not one entry with an empty
                // ID.
                bw.Write((int)MsgTypes.Hint); bw.Write(""); bw.Write("Projekt gespeichert"); bw.Write(0);
            }
            Assert.Empty(((Msg)Receive()).selectedObjects);
        }

        /// <summary>
        /// Writes a ventilation symbol with the given type, flow and fixed-flow flag, with room
        /// "R-1" and a temperature of 20, and reads it back.
        /// </summary>
        private IDHCIObjRLTSymbol ReceiveVentilationSymbol(string symType, double flow, bool fixedFlow)
        {
            using (BinaryWriter bw = new BinaryWriter(File.Create(path), Cp1252))
            {
                bw.Write("DHCIObjRLTSymbol");
                bw.Write("S-1"); bw.Write(1); bw.Write(symType); bw.Write(2.0); bw.Write(3.0); bw.Write(0.0); bw.Write("R-1");
                bw.Write(flow); bw.Write(20.0); bw.Write(""); bw.Write(fixedFlow);
            }
            return (IDHCIObjRLTSymbol)Receive();
        }

        [Fact]
        public void OverflowIsEditableOnceItsFlowIsFixed()
        {
            IDHCIObjRLTSymbol overflow = ReceiveVentilationSymbol("RLT_ÜS", 30, false);
            Assert.Equal(("R-1", 30d, 20d, false), (overflow.RoomID, overflow.V, overflow.T, overflow.IsVolFixed));

            PropertyDescriptorCollection sheet = TypeDescriptor.GetProperties(overflow);
            // The property sheet shows exactly these four properties, in this order.
            Assert.Equal(new[] { "T", "V", "LnkRaNr", "IsVolFixed" }, sheet.Cast<PropertyDescriptor>().Select(p => p.Name));
            // While the flow is not fixed, the sheet does not let it be edited.
            Assert.True(sheet["V"].IsReadOnly);
            // The flow's converter adds the unit m³/h to the number.
            Assert.Equal("30 m³/h", sheet["V"].Converter.ConvertToInvariantString(overflow.V));

            // Entering a new flow marks it as fixed, and the sheet then lets it be edited.
            sheet["V"].SetValue(overflow, sheet["V"].Converter.ConvertFromInvariantString("120 m³/h"));
            Assert.Equal((120d, true), (overflow.V, overflow.IsVolFixed));
            // The descriptors are fetched again because the read-only state has to be checked
            // after the flag changed.
            Assert.False(TypeDescriptor.GetProperties(overflow)["V"].IsReadOnly);

            // An outside-air symbol names no neighbouring room; its flow and its flag are editable.
            PropertyDescriptorCollection outside = TypeDescriptor.GetProperties(ReceiveVentilationSymbol("RLT_ALD", 0, false));
            // The indexer returns null because this symbol's sheet has no LnkRaNr property.
            Assert.Null(outside["LnkRaNr"]);
            Assert.False(outside["V"].IsReadOnly || outside["IsVolFixed"].IsReadOnly);
        }

        [Fact]
        public void IdsDropEntriesWithoutEnergyCarrierAndStoreTheOwnDocumentIdEmpty()
        {
            Guid own = Guid.NewGuid();
            DHCIObjHeizkoerper hk = new DHCIObjHeizkoerper { HLDocumentId = own };
            // Entries are separated by "|" and each holds an ID and an energy carrier separated by
            // ";". "Y;" has no carrier and is dropped, and so is the empty entry after the last
            // "|".
            hk.Ids = own + ";E1|X;E2|Y;";
            Assert.Equal(own + ";E1|X;E2", hk.Ids);
            hk.HLDocumentId = Guid.Empty;
            // The first entry follows HLDocumentId instead of keeping the Guid it was set with.
            Assert.Equal(Guid.Empty + ";E1|X;E2", hk.Ids);
        }

        [Fact]
        public void BuildingRecordsOfThePlanAreWrittenAsTheProgramReadsThem()
        {
            // The heat-load plan as its connection makes it, filled as 271's recording and DHCI provider fill it.
            IDHCIPlan plan = Create<IDHCIPlan>("DHCIPlan");
            // Clears the plan first, so only the records added below are in it.
            plan.Clear();
            plan.AddEtage("E0", 0, "Erdgeschoss", 2.75, 0.25, 0, 0, 0, 0);
            plan.AddVerticalBtl("W1", "AW", "");
            plan.AddPoint("W1", 10, 0, 0);
            plan.AddHorizontalBtl("D1", "DE", "", null, false, null);
            plan.AddSymbol("R1", "RS", 2.5, 3, 0);
            // Once the plan holds records it can record data.
            Assert.True(plan.CanRecordData());

            // The record list the plan sends with each recording: the records, then what to create and clip.
            Send((IDHCIObj)plan.GetType().GetField("recordList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(plan));
            using (BinaryReader br = new BinaryReader(File.OpenRead(path), Cp1252))
            {
                Assert.Equal("DHCIRecordList", br.ReadString());
                IDHCIObjs records = Create<IDHCIObjs>("DHCIObjs");
                records.Load(br);
                // The records come in the order they were added, one for each Add call except
                // AddVerticalBtl, which adds no record of its own. The point appears as a separate
                // record after the wall.
                Assert.Equal(new[] { "DHCIObjEtage", "DHCIObjBtl", "DHCIObjPoint", "DHCIObjDFBtl", "DHCIObjSymbolBase" }, records.Select(r => r.GetType().Name));
                Assert.Equal(("W1", "AW", -10), (((IDHCIObjBtl)records[1]).ID, ((IDHCIObjBtl)records[1]).BtlType, ((IDHCIObjBtl)records[1]).EtNr));
                // The ceiling record gets an empty room ID, and the symbol keeps its Y of 3.
                Assert.Equal(("", 3.0), (((IDHCIObjDFBtl)records[3]).RoomID, ((IDHCIObjSymbolBase)records[4]).Y));
                // After the list come five trailing fields, and the file must end right after
                // them.
                Assert.Equal((false, "", false, "", true), (br.ReadBoolean(), br.ReadString(), br.ReadBoolean(), br.ReadString(), br.ReadBoolean()));
                Assert.Equal(br.BaseStream.Length, br.BaseStream.Position);
            }
            plan.Clear();
            // Clearing removes every record, so the plan can no longer record data.
            Assert.False(plan.CanRecordData());

            // A window and a room symbol created by the plan, written alone and read back.
            Send(plan.CreateDHCIObjBtl("F1", "AF", "AF 1.3", "", 1.45, 0.88, false, null, 1, 0, 2.5, 0, 2.5, 0.3, 1, 0.3, 0));
            IDHCIObjBtl window = (IDHCIObjBtl)Receive();
            // The window comes back with four points; the third point, index 2, has X 2.5 and Y
            // 0.3.
            Assert.Equal(("F1", "AF", 1.45, 0.88, 4, 2.5, 0.3), (window.ID, window.BtlType, window.LHoehe, window.BruestHoehe, window.Count, window.GetCoordX(2), window.GetCoordY(2)));
            IDHCIObjRoomSymbol room = plan.CreateDHCIObjRoomSymbol();
            // The plan that creates the room symbol becomes its owner.
            Assert.Same(plan, room.Owner);
            room.ID = "R1";
            room.SymType = "RS";
            room.Bezeichnung = "Wohnen";
            Send(room);
            IDHCIObjRoomSymbol read = (IDHCIObjRoomSymbol)Receive();
            // Not asked of the program (no plan owns the copy): the long number is unit, storey, number.
            read.RaNr = "A.1.12";
            PropertyDescriptorCollection sheet = TypeDescriptor.GetProperties(read);
            // TAusleg comes back as 20 without being set, and the middle part of "A.1.12" gives
            // storey 1.
            Assert.Equal(("R1", "RS", "Wohnen", 20d, "A.1.12", 1), (read.ID, read.SymType, read.Bezeichnung, read.TAusleg, read.RaNr, sheet["Geschoss-Nr."].GetValue(read)));
            PropertyDescriptor ti = sheet["Norminnentemperatur"];
            // The temperature's converter adds the unit °C.
            Assert.Equal("20 °C", ti.Converter.ConvertToString(ti.GetValue(read)));
        }
    }
}
