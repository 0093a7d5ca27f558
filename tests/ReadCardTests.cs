/*
 * Points the card reader at a temporary card file through the native environment, then checks the
 * open, status, read, field and close calls.
 */
using System.IO;
using System.Runtime.InteropServices;
using CYDARA.BLL;
using Xunit;

public class ReadCardTests
{
    /// <summary>
    /// setenv changes the native process environment, where native code in the process reads
    /// variables from.
    /// </summary>
    [DllImport("libc")]
    static extern int setenv(string name, string value, int overwrite);

    [Fact]
    public void OpensReadsAndCloses()
    {
        string card = Path.GetTempFileName();
        File.WriteAllLines(card, new[] { "张三", "男" });
        setenv("USERIDCARD_CARD", card, 1);
        byte[] message = new byte[64];
        // Port 0 is expected to fail with a nonzero code and write a message, while port 1 is
        // expected to open.
        Assert.NotEqual(0, ImportDll_ReadCard.OpenDevice(0, ref message[0]));
        Assert.NotEqual(0, message[0]);
        Assert.Equal(0, ImportDll_ReadCard.OpenDevice(1, ref message[0]));
        Assert.Equal(0, ImportDll_ReadCard.GetDeviceStatus());
        Assert.Equal(0, ImportDll_ReadCard.ReadCard());
        // 6 is the UTF-8 byte count of the first line written to the card file.
        Assert.Equal(6, ImportDll_ReadCard.GetCardInfo(0));
        Assert.Equal(0, ImportDll_ReadCard.CloseDevice());
    }
}
