/*
 * Drives IgbtController's settings methods against dyn.ini. The constructor deletes that file, so
 * each test starts from defaults unless it writes the file itself. Write tests save through one
 * controller and read back through a second one from controller(), which shows the values live in
 * the file and not in the object. The INIIO tests check the ini reading and writing directly, and
 * the PressureServer tests check grid values and interpolation.
 */
using System.IO;
using System.Text;
using Dynamometer;
using EvroVio.PreventionCheat.CalculateResult;
using ini;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The settings side of the dynamometer library as the programs use it: everything here goes
    /// through D:/环检配置文件/dyn.ini in the working folder.
    /// </summary>
    public class DynamometerTests
    {
        const string dynIni = "D:/环检配置文件/dyn.ini";

        public DynamometerTests()
        {
            WorkingFolder.Enter();
            Directory.CreateDirectory("D:/环检配置文件");
            File.Delete(dynIni);
        }

        static IgbtController controller()
        {
            // Builds the v8.1 implementation and casts it to IgbtController. The assertions after
            // writing dyn.ini show that a newly built controller has read the file.
            return (IgbtController)new igbtControl("v8.1", false).igbt;
        }

        [Fact]
        public void igbtControl_picks_the_implementation_by_version()
        {
            // FieldOf reads the private framelength by reflection: 17 for the v8.1 implementation
            // and 21 for v9.1.
            Assert.Equal(17, (int)FormRunner.FieldOf(new igbtControl("v8.1").igbt, "framelength"));
            Assert.Equal(21, (int)FormRunner.FieldOf(new igbtControl("v9.1").igbt, "framelength"));
            Assert.IsType<igbtv10_3>(new igbtControl("v10.3").igbt);
            // Version matching is case-sensitive: "V8.1" selects no implementation, so igbt is
            // null.
            Assert.Null(new igbtControl("V8.1").igbt);
        }

        [Fact]
        public void init_Para_reads_dyn_ini_and_defaults_missing_keys()
        {
            // dyn.ini was deleted in the constructor, so the inertia falls back to 1452.
            Assert.Equal(1452f, controller().regmachineInertness);

            File.WriteAllText(dynIni, "[DIW]\nDIW=1380.5\nSPEEDXS=1.02\nplhp_a=0.0012\nplhp_b=0.03\nplhp_c=1.5\n");
            IgbtController igbt = controller();
            Assert.Equal(1380.5f, igbt.regmachineInertness);
            Assert.Equal(1.02f, igbt.regspeedxs);
            Assert.Equal(new[] { 0.0012f, 0.03f, 1.5f }, new[] { igbt.regmachineLossA, igbt.regmachineLossB, igbt.regmachineLossC });
        }

        [Fact]
        public void DIW_and_loss_coefficients_are_written_then_read_back_under_both_key_sets()
        {
            IgbtController igbt = controller();
            // Passing true writes the second key set. The plain calls write the first set, which
            // is also the one a new controller loads.
            igbt.writeDIW(1400.26f);
            igbt.writeDIW(2000f, true);
            igbt.writePLHPxs(0.001234567f, 0.05f, 1.25f);
            igbt.writePLHPxs(0.002f, 0.06f, 2.5f, true);

            IgbtController other = controller();
            // 1400.26 comes back as 1400.3, so the DIW is stored with one decimal.
            Assert.Equal(1400.3f, other.regmachineInertness);
            other.getDIW(true);
            Assert.Equal(2000f, other.regmachineInertness);
            other.getPLHPxs();
            // 0.001234567 comes back as 0.00123, so the loss coefficients are rounded when
            // written, while 0.05 and 1.25 are unchanged.
            Assert.Equal(new[] { 0.00123f, 0.05f, 1.25f }, new[] { other.regmachineLossA, other.regmachineLossB, other.regmachineLossC });
            other.getPLHPxs(true);
            Assert.Equal(new[] { 0.002f, 0.06f, 2.5f }, new[] { other.regmachineLossA, other.regmachineLossB, other.regmachineLossC });
        }

        [Fact]
        public void registers_and_converter_settings_are_kept_in_dyn_ini()
        {
            IgbtController igbt = controller();
            Assert.True(igbt.setReg(1, 1, (byte)3));
            Assert.True(igbt.setReg(2, 3, 1.05f));
            Assert.True(igbt.setReg(3, 5, (byte)2));
            // setReg returns false for a register pair it does not accept (1, 2) or for a value of
            // another type (a short for 1, 1).
            Assert.False(igbt.setReg(1, 2, (byte)3));
            Assert.False(igbt.setReg(1, 1, (short)3));
            igbt.writeBPQMethod(2);
            igbt.writeBPQXH(5);
            igbt.writeBPQCOM("COM7");
            igbt.writeBPQBAUDRATE("19200,E,8,1");
            igbt.writeBPQXS(0.9f);

            IgbtController other = controller();
            Assert.True(other.readReg(1, 1) && other.readReg(2, 3) && other.readReg(3, 5));
            // readReg(4, 1) matches no stored register and returns false.
            Assert.False(other.readReg(4, 1));
            Assert.Equal(3, other.regforcech1);
            Assert.Equal(1.05f, other.regspeedxs);
            Assert.Equal(2, other.regrelayfan);
            other.getBPQMethod(); other.getBPQXH(); other.getBPQCOM(); other.getBPQBAUDRATE(); other.getBPQXS();
            Assert.Equal(2, other.regcontrolmotormode);
            Assert.Equal(5, other.regcontrolmotorxh);
            Assert.Equal("COM7", other.bpq_COM);
            Assert.Equal("19200,E,8,1", other.bpq_Baudrate);
            Assert.Equal(0.9f, other.bpqxs);
        }

        [Fact]
        public void compensation_and_vibration_data_default_missing_keys_and_save_whole_numbers()
        {
            // 惯量误差 is read into DiWear and auto=Y reads as true. BrakeWear and the vibration
            // values are absent and read as 0.
            File.WriteAllText(dynIni, "[参数]\n惯量误差=2.5\nauto=Y\n");
            IgbtController igbt = controller();
            DynCompentData comp = igbt.getDynCompentData();
            Assert.Equal(2.5, comp.DiWear);
            Assert.Equal(0, comp.BrakeWear);
            Assert.True(comp.auto);
            Assert.Equal(0, igbt.getDynVbrationData().vbration_gb3847_90);

            DynVbrationData v = new DynVbrationData();
            v.vbration_gb3847_90 = 12.6;
            v.vbration_gb18285_16_min = 12.4;
            Assert.True(igbt.saveDynVbrationData(v));
            DynVbrationData back = igbt.getDynVbrationData();
            // Vibration values are saved as whole numbers rounded to the nearest: 12.6 becomes 13
            // and 12.4 becomes 12.
            Assert.Equal(13, back.vbration_gb3847_90);
            Assert.Equal(12, back.vbration_gb18285_16_min);
        }

        [Fact]
        public void SendData_appends_the_byte_sum_and_0x43()
        {
            IgbtController igbt = controller();
            igbt.setSpeedControlValue(60);
            // setSpeedControlValue builds the frame in Send_Buffer, and all nine bytes are fixed
            // here, ending with the sum byte and 0x43.
            Assert.Equal(new byte[] { 0x58, 0x53, 0x53, 0x00, 0x00, 0x70, 0x42, 0xB0, 0x43 }, igbt.Send_Buffer);
        }

        [Fact]
        public void INIIO_reads_value_or_default_and_writes_into_existing_sections()
        {
            string file = "D:/环检配置文件/t.ini";
            File.WriteAllText(file, "[A]\nx = 1\n\n[B]\ny=2\n");
            StringBuilder sb = new StringBuilder();
            // Setting Length gives the builder 2048 characters of room before the read.
            sb.Length = 2048;
            // Section and key names match regardless of case, and spaces around "=" are trimmed,
            // so "a"/"X" finds "x = 1" as "1".
            INIIO.GetPrivateProfileString("a", "X", "d", sb, 2048, file);
            Assert.Equal("1", sb.ToString());
            // A key looked up in the wrong section and a file that does not exist both give the
            // default "d".
            INIIO.GetPrivateProfileString("B", "x", "d", sb, 2048, file);
            Assert.Equal("d", sb.ToString());
            INIIO.GetPrivateProfileString("A", "x", "d", sb, 2048, "D:/环检配置文件/none.ini");
            Assert.Equal("d", sb.ToString());

            INIIO.WritePrivateProfileString("A", "z", "3", file);
            INIIO.WritePrivateProfileString("B", "y", "4", file);
            // A new key is appended at the end of its section, before the blank line. An existing
            // key is replaced in place, and all other lines keep their spacing.
            Assert.Equal("[A]\nx = 1\nz=3\n\n[B]\ny=4\n", File.ReadAllText(file).Replace("\r\n", "\n"));
        }

        [Fact]
        public void PressureServer_reads_grid_points_and_interpolates_between_them()
        {
            Assert.Equal(2.3, PressureServer.coumputerPressure(20, 100));
            Assert.Equal(2.33, PressureServer.coumputerPressure(20, 90));
            // 22.5 falls between grid points, so the result is interpolated.
            Assert.Equal(2.75, PressureServer.coumputerPressure(22.5, 100));
            // A saturated sensor a little above 100% reads the 100% column.
            Assert.Equal(2.28, PressureServer.coumputerPressure(20, 101));
        }
    }
}
