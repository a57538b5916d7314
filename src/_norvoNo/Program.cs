using System;
using System.Windows.Forms;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Net.Sockets;
using System.Collections.Concurrent;

namespace _norvoNo
{
    /// <summary>
    /// A recently used text file, identified by name.
    /// </summary>
    public class Txtfile : IHasName, IRegistryItem
	{
		public string name { get; set; }
		public DateTime lastAccessed { get; set; }
	}
}
