/*
 * Checks the case file from CaseFileWriter by writing a test case to a temporary file, reading the
 * lines back and finding each value by the label line just above it. A research case is checked
 * entry by entry under a comma-decimal culture, a commercial case is checked for its placeholder
 * block, and a case without a soil type must make the writer throw.
 */
using System;
using System.Globalization;
using System.IO;
using CommonLib.Enums;
using Xunit;

namespace CommonLib.Tests
{
    public class CaseFileWriterTests
    {
        private static string[] WriteAndRead(InputData inputs)
        {
            // The lines are read into memory before the file is deleted, so the assertions never
            // touch the file.
            string path = Path.GetTempFileName();
            CaseFileWriter.Write(inputs, path);
            string[] lines = File.ReadAllLines(path);
            File.Delete(path);
            return lines;
        }

        /// <summary>
        /// The value line that follows the first line equal to the label.
        /// </summary>
        private static string ValueOf(string[] lines, string label)
        {
            // A missing label makes IndexOf return -1, so this returns lines[0] instead of
            // failing; the mismatch then shows up in the assertion. With a duplicate label, only
            // the first one counts.
            return lines[Array.IndexOf(lines, label) + 1];
        }

        [Fact]
        public void Write_ResearchCase_WritesEachEntryUnderItsLabel()
        {
            // A comma-decimal culture: the file still holds invariant numbers.
            CultureInfo culture = CultureInfo.CurrentCulture;
            // nb-NO writes decimals with a comma, so any number formatted with the current culture
            // would show up as a mismatch. The finally block restores the culture so later tests
            // are not affected.
            CultureInfo.CurrentCulture = CultureInfo.GetCultureInfo("nb-NO");
            string[] lines;
            try
            {
                lines = WriteAndRead(TestCases.FullClayCase());
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }

            // lines[3] is expected to hold the ProgramVersion that FullClayCase sets.
            Assert.Equal("2.3.0", lines[3]);
            Assert.Equal("2", ValueOf(lines, "PILSS Set-up (GUI only)"));
            // WakeII is the third member of HydroDynamicLoadOption, so its code is 2 in the enum's
            // 0 to 5 order.
            Assert.Equal("2", ValueOf(lines, "Hydrodynamic load model (hydromodel)"));
            Assert.Equal("2", ValueOf(lines, "Soil model (InitialPenetrationModel)"));
            // 1200 is written with a point and fifteen decimals, even though the culture is nb-NO.
            Assert.Equal("1200.000000000000000", ValueOf(lines, "ws (w_s)"));
            Assert.Equal("950.000000000000000", ValueOf(lines, "ws,inst (w_s_installation)"));
            Assert.Equal("0.250000000000000", ValueOf(lines, "su_sigmav_NC (su_sigmav_NC)"));
            // FullClayCase sets no EI, so the null value is written as the literal text "null".
            Assert.Equal("null", ValueOf(lines, "EI (EI)"));
            // Only the database force model keeps very rough.
            Assert.Equal("2", ValueOf(lines, "ks/D (roughness)"));
            // ConsiderRemouldedSoil is false and gives -4146 on the checkbox line, while
            // AccountForClaySuction is true and gives 1.
            Assert.Equal("-4146", ValueOf(lines, "Consider remoulded soil - checkbox (GUI only)"));
            Assert.Equal("2", ValueOf(lines, "Consider remoulded soil - value (remoulded_int)"));
            Assert.Equal("1", ValueOf(lines, "Account for clay suction - checkbox (GUI only)"));
            Assert.Equal("2001", ValueOf(lines, "Nt (NrOfTimesteps)"));

            // Each seed row pads the phase and the direction into fixed-width columns: seed 1 is
            // phase 11 and direction 7, seed 2 is 23 and 19.
            int header = Array.FindIndex(lines, l => l.StartsWith("Seed no."));
            Assert.Equal("Seed 1:        11             7              ", lines[header + 1]);
            Assert.Equal("Seed 2:        23             19             ", lines[header + 2]);
            // Boolean value lines use the .NET "True" and "False" text, not the numeric flags used
            // elsewhere.
            Assert.Equal("True", ValueOf(lines, "Align with PONDUS - value (PondusAlignment)"));
            Assert.Equal("False", ValueOf(lines,
                "Allow only reduced penetration build-up on clay - value (ReducedPenetrationBuildUp)"));
        }

        [Fact]
        public void Write_CommercialCase_WritesPlaceholdersInDynamicBlock()
        {
            InputData inputs = TestCases.FullClayCase();
            inputs.Setup = GuiSetupOption.Commercial;
            string[] lines = WriteAndRead(inputs);

            Assert.Equal("1", ValueOf(lines, "PILSS Set-up (GUI only)"));
            // Under the commercial set-up this entry is left out, and the dynamic block holds
            // placeholders.
            Assert.DoesNotContain("Align with PONDUS - value (PondusAlignment)", lines);
            int block = Array.IndexOf(lines, "Dynamic solution variables");
            // The range end is exclusive, so this compares the five lines block+2 through block+6.
            Assert.Equal(new[] { "Spaceholder", "N/A", "", "Spaceholder", "N/A" }, lines[(block + 2)..(block + 7)]);
        }

        [Fact]
        public void Write_CaseWithoutSoilType_Throws()
        {
            InputData inputs = TestCases.FullClayCase();
            inputs.SoilType = null;
            Assert.Throws<ArgumentNullException>(() => WriteAndRead(inputs));
        }
    }
}
