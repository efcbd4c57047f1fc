using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace BelneLia.CIMIO.Management.Server
{
	public class ServiceItem
	{
		/// <summary>
		/// Service type can TCP or UDP
		/// </summary>
		public ServiceType Type;
		/// <summary>
		/// Service name
		/// </summary>
		public string Name;
		/// <summary>
		/// Service port number
		/// </summary>
		public int Port;
		/// <summary>
		/// Constructor
		/// </summary>
		public ServiceItem()
		{
			Type = ServiceType.Unknown;
			Name = "";
			Port = 0;
		}
		/// <summary>
		/// Validate service structure
		/// </summary>
		public bool IsValidService()
		{
			// Port 65535 is rejected by the strict upper bound, so valid ports run from 1 to
			// 65534.
			return Type != ServiceType.Unknown && (Name.Length != 0) && Port > 0 && Port < 65535;
		}
	}

	class TCPServicesHelper
	{
		List<ServiceItem> items = new List<ServiceItem>();
		public TCPServicesHelper()
		{
			LoadServices();
		}
		/// <summary>
		/// Load TCP/IP services from system
		/// </summary>
		private void LoadServices()
		{
			//services file path
			string fileName = Environment.SystemDirectory + "\\Drivers\\etc\\services";
			// A missing or unreadable services file throws from here, so the constructor fails.
			string[] lines = File.ReadAllLines(fileName);
			foreach (string rawLine in lines)
			{
				string line = rawLine.Trim();
				//validation
				if (line.Length > 0 && line.IndexOf('#') != 0)
				{
					ServiceItem item = new ServiceItem();
					// Spaces and tabs both separate the words.
					string[] delimiters = { " ", "   ", "\t" };
					//get the data,example: GLOBUS_GATEKEEPER 2119/tcp
					var words = line.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);

					if (words.Length >= 2)
					{
						item.Name = words[0].Trim();
						var portAndProtocol = words[1].Split('/');
						if (portAndProtocol.Length == 2)
						{
							// Any protocol other than tcp or udp keeps the type Unknown, so the
							// line is skipped.
							if (string.Compare(portAndProtocol[1], "tcp", true) == 0)
							{
								item.Type = ServiceType.TCP;
							}
							else if (string.Compare(portAndProtocol[1], "udp", true) == 0)
							{
								item.Type = ServiceType.UDP;
							}
							try
							{
								// A port that does not parse leaves Port at 0, which makes the
								// item invalid and drops it.
								item.Port = Convert.ToInt32(portAndProtocol[0]);
							}
							catch (Exception)
							{
								//parse port string failed,maybe its a byte string
							}
						}
						//valid item and add to storage
						if (item.IsValidService())
						{
							items.Add(item);
						}
					}
				}
			}
		}

		/// <summary>
		/// Check if TCP/IP port has been taken
		/// </summary>
		/// <param name="port">port number</param>
		/// <param name="type">TCP or UDP</param>
		/// <returns>true:taken,false:no we can use it</returns>
		public bool IsPortHaveBeenTaken(int port, ServiceType type)
		{
			bool result = false;
			// The first match wins; an empty result means no entry for that port and type.
			foreach (ServiceItem s in items)
			{
				//find it
				if (s.Port == port && s.Type == type)
				{
					result = true;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Get service name by port number and type
		/// </summary>
		/// <param name="port">port number</param>
		/// <param name="type">TCP or UDP</param>
		/// <returns>service name</returns>
		public string GetServiceName(int port, ServiceType type)
		{
			string serviceName = "";
			foreach (ServiceItem s in items)
			{
				//find it
				if (s.Port == port && s.Type == type)
				{
					serviceName = s.Name;
					break;
				}
			}
			return serviceName;
		}

	}
}
