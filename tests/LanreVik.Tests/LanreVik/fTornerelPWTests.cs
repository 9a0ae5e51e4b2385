/*
 * Types a wrong password into fTornerelPW, clicks OK, and checks that Is reports it refused.
 */
using System.Windows.Forms;
using LanreVik;
using Xunit;

namespace LanreVik.Tests
{
    public class fTornerelPWTests
    {
        [Fact]
        public void WrongPasswordIsRefused()
        {
            using( fTornerelPW k_fTornerelPW = new fTornerelPW() )
            {
                // Show is called because PerformClick does nothing on a button that cannot be
                // selected.
                k_fTornerelPW.Show();
                k_fTornerelPW.Controls[ "tbPassword" ].Text = "tornerel";
                ( (Button)k_fTornerelPW.Controls[ "bOk" ] ).PerformClick();

                Assert.False( k_fTornerelPW.Is() );
            }
        }
    }
}
