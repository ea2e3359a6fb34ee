using System;
using TorroLin.Generic.DataType;

// Example: Example.exe START_MAC COUNT [MAC ...]
// Builds the default remote group from START_MAC (hex), numbers the remotes from 1, prints each
// remote's MAC and ID, then the ID found for each MAC asked (-1 when unknown).
class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 2)
        {
            Console.WriteLine("usage: Example.exe START_MAC COUNT [MAC ...]");
            return 2;
        }
        try
        {
            RemoteMacNumber start = new RemoteMacNumber();
            start.MacString = args[0];
            RemoteGroupItem group = RemoteGroupItem.GenerateDefaultRemoteGroupItem(start.Mac, Convert.ToInt32(args[1]));
            if (group == null)
            {
                Console.WriteLine("the remotes would pass MAC FFFFFF");
                return 1;
            }
            group.GenerateRemoteIDBySerialNumber(1);
            group.GenerateRemoteMacDictionary();
            foreach (RemoteItem remote in group.RemotesList)
            {
                Console.WriteLine(remote.ToString() + " " + remote.RemoteID);
            }
            for (int i = 2; i < args.Length; i++)
            {
                RemoteItem asked = new RemoteItem(args[i]);
                Console.WriteLine(asked.ToString() + " -> " + group.QueryRmeoteIDByRemoteMac(asked.RemoteNumber.Mac));
            }
            return 0;
        }
        catch (Exception e)
        {
            Console.WriteLine(e.GetType().Name + ": " + e.Message);
            return 1;
        }
    }
}
