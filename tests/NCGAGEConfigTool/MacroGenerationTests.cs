using System;
using System.IO;
using NCGAGE_ConfigTool;
using Xunit;

namespace Tests
{
    // "Generate macro program": the config tool's Tcl interpreter (Debian's libtcl8.6 through the
    // tool's .config) runs the controller's rule script shipped in NCControllers\<controller>\
    // with the settings set as Tcl variables, and the script writes the monitor program.
    public class MacroGenerationTests : IDisposable
    {
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "ncg018-" + Guid.NewGuid().ToString("N"));
        private readonly TclInterpreter m_interp = new TclInterpreter();

        public MacroGenerationTests()
        {
            Directory.CreateDirectory(m_dir);
        }

        public void Dispose()
        {
            m_interp.ReleaseHandle();
            Directory.Delete(m_dir, true);
        }

        private static string RuleFolder(string controller)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NCControllers", controller) + Path.DirectorySeparatorChar;
        }

        // The settings as BaseConfigTool.GenerateMacros hands them to the rule script: X, Y, Z and a
        // B axis at offsets 1, 2, 3 and 5, no A or C axis (offset -1), and the Probe tab's macros
        // with the tool's own names in them.
        private string Generate(string controller, string rules, string fileName, string[] macros)
        {
            string folder = RuleFolder(controller);
            m_interp.tclSetVar("tcl_library", folder);
            Assert.Equal(0, m_interp.InitInterpreter());
            string target = Path.Combine(m_dir, fileName);
            m_interp.tclSetVar("FILENAME", target);
            m_interp.tclSetVar("Time", "2026*1*2*3*4*5");
            m_interp.tclSetVar("MACROBASE", 7100);
            m_interp.tclSetVar("SELINCH", 0);
            m_interp.tclSetVar("PROBINGSPEED", "100");
            m_interp.tclSetVar("TRAVERSESPEED", "3000");
            m_interp.tclSetVar("ROTARYSPEED", "1000");
            m_interp.tclSetVar("VARIABLEBASE", 500);
            m_interp.tclSetVar("SETTINGSBASE", 600);
            m_interp.tclSetVar("SPINDLEORIENT", macros[0]);
            m_interp.tclSetVar("EnableProbeMacro", macros[1]);
            m_interp.tclSetVar("LoadProbeMacro", macros[2]);
            m_interp.tclSetVar("MoveTestMacro", macros[3]);
            m_interp.tclSetVar("HASCoordRotation", "0");
            string[] names = { "X", "Y", "Z", "A", "B", "C" };
            int[] offsets = { 1, 2, 3, -1, 5, -1 };
            for (int i = 0; i < names.Length; i++)
            {
                m_interp.tclSetVar("TOOL" + names[i], 5080 + offsets[i]);
                m_interp.tclSetVar("HIT" + names[i], 5060 + offsets[i]);
                m_interp.tclSetVar("POS" + names[i], 5040 + offsets[i]);
                m_interp.tclSetVar("MAC" + names[i], 5020 + offsets[i]);
                m_interp.tclSetVar("BEPOS" + names[i], 5000 + offsets[i]);
                if (i >= 3)
                    m_interp.tclSetVar("OFF" + names[i], offsets[i]);
            }
            m_interp.tclSetVar("UNLOCKB", "M69");
            m_interp.tclSetVar("LOCKB", "M68");

            Assert.Equal(0, m_interp.tclEvalFile(folder + rules));
            string text = File.ReadAllText(target);
            // No name of the tool is left for the controller to choke on.
            foreach (string name in new[] { "TOOLZ", "BEPOS", "SUBENABLEPROBE", "SUBMOVETEST", "<angle>" })
                Assert.DoesNotContain(name, text);
            return text;
        }

        [Theory]
        [InlineData("fanuc")]
        [InlineData("mitsubishi")]
        [InlineData("pelvavel")]
        [InlineData("selvotro")]
        public void FanucStyleRulesWriteTheMonitorWithEachAxisOwnVariables(string controller)
        {
            string text = Generate(controller, controller + "Macro.tcl", "Monitor.cnc", new[] {
                "M19S<angle>",
                "(ENABLE*PROBE)\nM83\nM99\n\n",
                "(LOAD*PROBE)\nIF[#20 EQ 9998.]GOTO100\nT#20M06\nN100\n#[#31+8.]=#TOOLZ\n#[#5+3.]=0\nG65PSUBENABLEPROBE\nG65PSUBMOVETEST\nM99\n\n",
                "#1=#BEPOSZ\nM99\n" });

            // The monitor waits for a command in the variables window and clears it when done.
            Assert.StartsWith("%\nO7100 ", text);
            Assert.Contains("#500=0\nN1\nIF[#500 NE 0]GOTO2\nG04X0.1\nGOTO1\nN2\nIF[#500 EQ 99]GOTO9999\n", text);
            Assert.Contains("N9000\n#500=0\nGOTO1\nN9999\n#500=0\nM30\n", text);
            // Moves and the probing move drive X, Y, Z from their slots; B is a rotary move between
            // its unlock and lock; A and C get no line.
            Assert.Contains("N100\nG90G01 X#510 Y#511 Z#512 F3000\n", text);
            Assert.Contains("N200\nG90G31 X#510 Y#511 Z#512 F100\n#520=#5061\n#530=#5041\n#540=#5021\n#550=#5001\n#521=#5062\n", text);
            Assert.Contains("#524=#5065\n#534=#5045\n#544=#5025\n#554=#5005\nGOTO9000\n", text);
            Assert.Contains("N300\nG65P7112\nG90G01 B#514 F1000\nG65P7113\n", text);
            Assert.DoesNotContain("#5059", text);
            Assert.DoesNotContain("#5064", text);
            // Each subprogram has its bases and one M99; the loading takes the pocket as T.
            Assert.Contains("N400\nG65P7103 T#501\n", text);
            Assert.Contains("O7101 (ENABLE*PROBE)\n(ENABLE*PROBE)\nM83\nM99\nO7103", text);
            Assert.Contains("O7103 (LOAD*PROBE)\n#31=600\n#5=500\n", text);
            Assert.Contains("#[#31+8.]=#5083\n#[#5+3.]=0\nG65P7101\nG65P7104\nM99\nO7104 (MOVE*TEST)\n#1=#5003\nM99\n", text);
            Assert.Contains("O7107 (SPINDLE)\nM19S#502\nM99\n", text);
            Assert.EndsWith("M68\nM99\n%\n", text);
        }

        [Fact]
        public void LorvelioRulesWriteTheMonitorAndSpindleProgramInTheControllerSyntax()
        {
            // "OSP P200M ThinC", the form's default model: its rules are in the controller folder.
            string text = Generate("lorvelio", "lorvelioMacro.tcl", "LORVELIOMonitor.SSB", new[] {
                "M19 RS=<angle>",
                "(ENABLE*PROBE)\nCALL OO18\nRTS\n",
                "(LOAD*PROBE)\nIF[LTN EQ 9998.]GOTO N100\nT=LTN M06\nN100\nVC[PADR+8.]=VTOFH[VTLCN]\nVC[IADR+3.]=0\nCALL OSUBENABLEPROBE\nRTS\n\n",
                "" });

            Assert.StartsWith("O7100 ", text);
            Assert.DoesNotContain("#", text);
            Assert.Contains("VC[500]=0\nN1\nIF[VC[500] NE 0]GOTO N2\nG04F0.1\nGOTO N1\n", text);
            Assert.Contains("N200\nG90G31 X=VC[510] Y=VC[511] Z=VC[512] F100\nVC[520]=VSKPX\nVC[521]=VSKPY\nVC[522]=VSKPZ\nVC[524]=VSKPB\nGOTO N9000\n", text);
            Assert.Contains("N300\nCALL O7112\nG90G01 B=VC[514] F1000\nCALL O7113\n", text);
            Assert.Contains("N400\nCALL O7103 LTN=VC[501]\n", text);
            // The monitor is called from the spindle program, so it returns; so do its subprograms, once.
            Assert.Contains("N9999\nVC[500]=0\nRTS\nO7101 (ENABLE*PROBE)\n(ENABLE*PROBE)\nCALL OO18\nRTS\nO7103", text);
            Assert.Contains("O7103 (LOAD*PROBE)\nPADR=600\nIADR=500\n", text);
            Assert.Contains("CALL O7101\nRTS\nO7107 (SPINDLE)\nM19 RS=VC[502]\nRTS\n", text);

            // The spindle program of the same generation selects the main spindle and runs the monitor.
            string main = Path.Combine(m_dir, "NCGMain.min");
            m_interp.tclSetVar("FILENAME", main);
            Assert.Equal(0, m_interp.tclEvalFile(RuleFolder("lorvelio") + "LorvelioMain.tcl"));
            Assert.Equal("ONCGMAIN (NC*GAGE*MAIN*SPINDLE*2026*1*2*3*4*5)\nVC[625]=0 (MAIN*SPINDLE)\nCALL O7100\nM02\n", File.ReadAllText(main));
        }

        [Fact]
        public void AFailedRuleScriptLeavesItsMessageInTheResult()
        {
            m_interp.tclSetVar("tcl_library", RuleFolder("selvotro"));
            Assert.Equal(0, m_interp.InitInterpreter());
            // The target folder does not exist, so the script cannot open its output file.
            m_interp.tclSetVar("FILENAME", Path.Combine(m_dir, "missing", "out.cnc"));

            Assert.NotEqual(0, m_interp.tclEvalFile(RuleFolder("selvotro") + "selvotroMacro.tcl"));
            Assert.Contains("out.cnc", m_interp.tclGetStringResult());
            // The result stays Tcl's own: reading it twice gives the same text.
            Assert.Equal(m_interp.tclGetStringResult(), m_interp.tclGetStringResult());
        }
    }
}
