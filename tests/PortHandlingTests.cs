/*
 * Tests the installer's port helper, whose answers are 1 and 2. IsValidString must give 1 for
 * "65535" and 2 for zero, one past the top port, a string with a letter, and a number too large
 * for an int. IsPortAvailable must give 1 while a loopback listener holds a port and 2 once it is
 * stopped.
 */
using System.Net;
using System.Net.Sockets;
using WBUtility;
using Xunit;

namespace WebBlaze.Tests
{
    // 008: the installer's port checks (job 33).
    public class PortHandlingTests
    {
        [Theory]
        [InlineData("65535", 1)]
        [InlineData("0", 2)]
        [InlineData("65536", 2)]
        [InlineData("8o", 2)]
        [InlineData("99999999999", 2)]
        public void IsValidString_accepts_only_port_numbers(string value, int expected)
        {
            Assert.Equal(expected, new PortHandling().IsValidString(value));
        }

        [Fact]
        public void IsPortAvailable_tells_a_listening_port_from_a_free_one()
        {
            // Port 0 lets the system pick an unused port, so the test never depends on a fixed
            // number; the chosen port is read back from LocalEndpoint after Start.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            try
            {
                Assert.Equal(1, new PortHandling().IsPortAvailable(port));
            }
            finally
            {
                // Stopping in finally frees the port even if the first assertion fails, and it
                // must happen before the second check so that check sees the port released.
                listener.Stop();
            }
            Assert.Equal(2, new PortHandling().IsPortAvailable(port));
        }
    }
}
