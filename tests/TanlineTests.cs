using Autodesk.AutoCAD.ApplicationServices;
using Xunit;

namespace sydanix.tests
{
    public class TanlineTests
    {
        const string Corner = "ARC 10 10 5 180 270\nLINE 5 10 5 20\nLINE 10 5 20 5\n";
        /// <summary>
        /// The arc from 180 to 270 degrees ends at (5,10) and (10,5). Its tangents x=5 and y=5 meet
        /// at (5,5), and each added line covers the half of the way from an arc end to the corner
        /// that lies next to the corner.
        /// </summary>
        const string HalfLines = "LINE 5 7.5 5 5 2\nLINE 7.5 5 5 5 2\n";

        static string Tanline(string drawing) => HostTests.Run(drawing, "z-tl\nall\n").drawing;

        [Fact]
        public void TangentsAtBothEndsGiveTwoYellowHalfLinesToTheCorner()
        {
            Assert.Equal(Corner + HalfLines, Tanline(Corner));
        }

        [Fact]
        public void ALineThatCutsTheCircleIsNotTakenAsTangent()
        {
            string drawing = "ARC 10 10 5 180 270\nLINE 5 10 0 20\nLINE 5 10 5 20\nLINE 10 5 20 5\n";
            Assert.Equal(drawing + HalfLines, Tanline(drawing));
        }

        [Fact]
        public void ArcsWithoutTwoMeetingTangentsGetNothing()
        {
            string one_end = "ARC 10 10 5 180 270\nLINE 5 10 5 20\n";
            string half_circle = "ARC 10 10 5 90 270\nLINE 10 15 20 15\nLINE 10 5 20 5\n";
            Assert.Equal(one_end, Tanline(one_end));
            Assert.Equal(half_circle, Tanline(half_circle));
        }

        [Fact]
        public void OsmodeAndCmdechoAreBackAfterTheCommand()
        {
            Application.SetSystemVariable("osmode", 33);
            Application.SetSystemVariable("cmdecho", 1);
            Tanline(Corner);
            Assert.Equal(33, Application.GetSystemVariable("osmode"));
            Assert.Equal(1, Application.GetSystemVariable("cmdecho"));
        }
    }
}
