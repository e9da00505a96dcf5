using Xunit;
using static sydanix.zzbdimtool;

namespace sydanix.tests
{
    public class DimadTests
    {
        /// <summary>
        /// Entity 1 is a dimension with no text of its own, so the expected outputs show &lt;&gt;,
        /// the measured value, with the additions. Entity 2 is a leader whose MText reads 4-M6.
        /// </summary>
        const string Drawing = "DIMENSION\nLEADER 4-M6\n";

        // The plug-in's own reset: suffix, and nothing else chosen.
        public DimadTests() { new zzbdimad(); }

        /// <summary>
        /// Turns on both tolerance boxes with the given upper and lower values, as the dialog
        /// would.
        /// </summary>
        static void Tolerances(string top, string down)
        {
            dimad_set.zzbdim_dimad_ifuse_dtol_top = dimad_set.zzbdim_dimad_ifuse_dtol_down = true;
            dimad_set.zzbdim_dimad_dtol_top = top;
            dimad_set.zzbdim_dimad_dtol_down = down;
        }

        /// <summary>
        /// Returns only the drawing printed at the end, dropping the command's prompts and
        /// messages.
        /// </summary>
        static string Dimad(string typed) => HostTests.Run(Drawing, "z-dimad\n" + typed).drawing;

        [Fact]
        public void SuffixToleranceIsWrittenIntoDimensionAndLeader()
        {
            Tolerances("0.2", "0.1");
            // Unequal tolerances become an MText stack at 0.56 height. \S+0.2^-0.1 puts +0.2 over
            // -0.1, the upper value signed + and the lower signed -.
            Assert.Equal("DIMENSION <>{\\H0.56x;\\S+0.2^-0.1;}\nLEADER 4-M6{\\H0.56x;\\S+0.2^-0.1;}\n", Dimad("N\nall\n"));
        }

        [Fact]
        public void PrefixPutsSignQuantityAndTextsInFront()
        {
            dimad_set.zzbdim_dimad_pre = true;
            dimad_set.zzbdim_dimad_suf = false;
            dimad_set.zzbdim_dimad_arc = true;
            dimad_set.zzbdim_dimad_ifuse_number = true;
            dimad_set.zzbdim_dimad_number = "4";
            dimad_set.zzbdim_dimad_use1 = "a";
            dimad_set.zzbdim_dimad_use2 = "b";
            // The prefix is built as use2 in brackets, then use1 in brackets, then the quantity 4
            // and a dash, then R for the arc choice. All of it goes in front of the existing text.
            Assert.Equal("DIMENSION (b)(a)4-R<>\nLEADER (b)(a)4-R4-M6\n", Dimad("N\nall\n"));
        }

        [Fact]
        public void EqualTolerancesGivePlusMinus()
        {
            Tolerances("0.1", "0.1");
            // Equal values collapse to %%P, the plus-minus code, followed by the single value.
            Assert.Equal("DIMENSION <>%%P0.1\nLEADER 4-M6%%P0.1\n", Dimad("N\nall\n"));
        }

        [Fact]
        public void SamePositiveAndSameNegativeSignBothSides()
        {
            Tolerances("0.2", "0.1");
            dimad_set.zzbdim_dimad_dtol_z = true;
            // dtol_z gives both values a + sign, and dtol_f gives both a - sign.
            Assert.StartsWith("DIMENSION <>{\\H0.56x;\\S+0.2^+0.1;}\n", Dimad("N\nall\n"));
            dimad_set.zzbdim_dimad_dtol_z = false;
            dimad_set.zzbdim_dimad_dtol_f = true;
            Assert.StartsWith("DIMENSION <>{\\H0.56x;\\S-0.2^-0.1;}\n", Dimad("N\nall\n"));
        }

        [Fact]
        public void EmptyPickWithToleranceSwapsThemAndAsksAgain()
        {
            Tolerances("0.2", "0.1");
            // After the two empty lines the upper and lower values come out swapped, +0.1 over
            // -0.2. The final 1 then picks the dimension alone, so the leader keeps its text.
            var (output, drawing) = HostTests.Run(Drawing, "z-dimad\n\n\n1\n");
            Assert.Contains("后缀:+0.1;-0.2", output);
            Assert.Equal("DIMENSION <>{\\H0.56x;\\S+0.1^-0.2;}\nLEADER 4-M6\n", drawing);
        }

        [Fact]
        public void EmptyTextStopsTheCommandBeforeTheSelection()
        {
            // Both texts are empty and no tolerance is set, so the command ends before asking for
            // a selection. The typed all then reaches the host as a command name.
            var (output, drawing) = HostTests.Run(Drawing, "z-dimad\nN\nall\n");
            Assert.Contains("前后缀内容为空,命令中断!", output);
            Assert.Contains("Unknown command \"all\"", output);
            Assert.Equal(Drawing, drawing);
        }

        [Fact]
        public void LeaderWithoutTextLeavesTheWholeSelectionUnchanged()
        {
            Tolerances("0.1", "0.1");
            // The leader has no MText. The dimension, listed first, does not get its tolerance
            // either, so the drawing prints as it was read.
            var (output, drawing) = HostTests.Run("DIMENSION 5\nLEADER\n", "z-dimad\nN\nall\n");
            Assert.Contains("the leader dim error!", output);
            Assert.Equal("DIMENSION 5\nLEADER\n", drawing);
        }
    }
}
