/*
 * Runs the command named by the first argument: read or write an app setting, print the stored
 * version or feature code, or open a card reader, read the card, list its fields and close it.
 */
#:project ../src/CYDARA.csproj
using System;
using System.Text;
using CYDARA.BLL;

Bll_Common bll = new Bll_Common();
// Running with no arguments throws on args[0], and an unknown command prints nothing.
switch (args[0])
{
    case "get": Console.WriteLine(bll.GetAppConfigAppSetting(args[1])); break;
    case "set": Console.WriteLine(bll.WriteAppConfigAppSetting(args[1], args[2])); break;
    case "version": Console.WriteLine(bll.getCommonActivexVersions()); break;
    case "code": Console.WriteLine(bll.getDeviceFeatureCode()); break;
    case "card":
        byte[] message = new byte[64];
        // Passing ref message[0] gives native code the address of the 64-byte buffer, so it can
        // write its message there.
        int code = ImportDll_ReadCard.OpenDevice(int.Parse(args[1]), ref message[0]);
        // TrimEnd drops the unused zero bytes at the end of the buffer.
        Console.WriteLine("open: " + code + " " + Encoding.UTF8.GetString(message).TrimEnd('\0'));
        if (code != 0) break;
        Console.WriteLine("status: " + ImportDll_ReadCard.GetDeviceStatus());
        Console.WriteLine("read: " + ImportDll_ReadCard.ReadCard());
        // Field indexes are read one by one until the call returns -1.
        for (int i = 0, length; (length = ImportDll_ReadCard.GetCardInfo(i)) != -1; i++)
            Console.WriteLine("field " + i + ": " + length);
        Console.WriteLine("close: " + ImportDll_ReadCard.CloseDevice());
        break;
}
