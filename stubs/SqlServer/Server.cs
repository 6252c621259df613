// Stand-in for SQL Server: speaks the part of the TDS 7.4 protocol that System.Data.SqlClient
// uses (PRELOGIN, LOGIN7, SQL batch, RPC to sp_executesql) and answers from a Catalog.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServer
{
	/// <summary>
	/// Listens on 127.0.0.1 and serves each connection on its own thread.
	/// </summary>
	public class Server
	{
		private const int PacketSize = 4096;
		private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
		private readonly string _folder;

		/// <summary>
		/// A server whose databases are the catalog files in folder.
		/// </summary>
		public Server(string folder)
		{
			_folder = folder;
		}

		/// <summary>
		/// Starts listening on port (0 takes a free one) and returns the port.
		/// </summary>
		public int Start(int port)
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Background(() =>
			{
				while (true)
				{
					TcpClient client = listener.AcceptTcpClient();
					Background(() => Serve(client));
				}
			});
			return ((IPEndPoint)listener.LocalEndpoint).Port;
		}

		private static void Background(ThreadStart work)
		{
			Thread thread = new Thread(work);
			thread.IsBackground = true;
			thread.Start();
		}

		#region Connection
		private void Serve(TcpClient client)
		{
			using (client)
			{
				NetworkStream stream = client.GetStream();
				Catalog catalog = null;
				byte type;
				byte[] message;
				try
				{
					while ((message = Read(stream, out type)) != null)
					{
						Response response = new Response();
						switch (type)
						{
							case 0x12:
								PreLogin(response);
								break;
							case 0x10:
								catalog = Login(message, response);
								break;
							case 0x01:
								Batch(catalog, message, response);
								break;
							case 0x03:
								Rpc(catalog, message, response);
								break;
							default:
								// An attention (0x06) is acknowledged; nothing else is expected.
								response.Done(type == 0x06 ? 0x20 : 0, 0);
								break;
						}
						response.Send(stream);
					}
				}
				catch (IOException)
				{
				}
			}
		}

		/// <summary>
		/// Reads one message, joining its packets; null when the client has gone.
		/// </summary>
		private static byte[] Read(Stream stream, out byte type)
		{
			MemoryStream message = new MemoryStream();
			byte[] header = new byte[8];
			type = 0;
			do
			{
				if (!Fill(stream, header))
					return null;
				type = header[0];
				byte[] body = new byte[((header[2] << 8) | header[3]) - 8];
				if (!Fill(stream, body))
					return null;
				message.Write(body, 0, body.Length);
			}
			while ((header[1] & 0x01) == 0);
			return message.ToArray();
		}

		private static bool Fill(Stream stream, byte[] buffer)
		{
			for (int n = 0, read; n < buffer.Length; n += read)
				if ((read = stream.Read(buffer, n, buffer.Length - n)) <= 0)
					return false;
			return true;
		}
		#endregion

		#region Requests
		private static void PreLogin(Response response)
		{
			// VERSION, ENCRYPTION (not supported, so the login comes in clear), INSTOPT, MARS.
			byte[] tokens = { 0x00, 0x01, 0x02, 0x04 };
			byte[][] data = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 0x02 },
				new byte[] { 0x00 }, new byte[] { 0x00 } };
			int offset = tokens.Length * 5 + 1;
			for (int i = 0; i < tokens.Length; offset += data[i].Length, i++)
				response.Bytes(tokens[i], (byte)(offset >> 8), (byte)offset, 0, (byte)data[i].Length);
			response.Bytes(0xFF);
			foreach (byte[] d in data)
				response.Bytes(d);
		}

		private Catalog Login(byte[] message, Response response)
		{
			// LOGIN7 keeps each text as an offset and a length in characters; the database is at 68.
			string database = Encoding.Unicode.GetString(message,
				BitConverter.ToUInt16(message, 68), BitConverter.ToUInt16(message, 70) * 2);
			Catalog catalog = Catalog.Open(_folder, database);
			if (catalog == null)
			{
				response.Error(4060, 11, "Cannot open database \"" + database +
					"\" requested by the login. The login failed.");
				return null;
			}
			response.Token(0xE3, w => { w.Write((byte)1); BVarChar(w, database); BVarChar(w, "master"); });
			response.Token(0xE3, w => { w.Write((byte)7); w.Write((byte)5); w.Write(Collation); w.Write((byte)0); });
			response.Token(0xAD, w =>
			{
				w.Write((byte)1);
				w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
				BVarChar(w, "SqlServer stand-in");
				w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
			});
			response.Done(0, 0);
			return catalog;
		}

		private static void Batch(Catalog catalog, byte[] message, Response response)
		{
			// The text follows ALL_HEADERS, whose first four bytes give its length.
			int start = BitConverter.ToInt32(message, 0);
			string statement = Encoding.Unicode.GetString(message, start, message.Length - start);
			Answer(catalog, statement, new Dictionary<string, string>(), response);
		}

		private static void Rpc(Catalog catalog, byte[] message, Response response)
		{
			int pos = BitConverter.ToInt32(message, 0);
			int length = BitConverter.ToUInt16(message, pos);
			string procedure;
			if (length == 0xFFFF)
			{
				int id = BitConverter.ToUInt16(message, pos + 2);
				procedure = id == 10 ? null : "#" + id;
				pos += 4;
			}
			else
			{
				procedure = Encoding.Unicode.GetString(message, pos + 2, length * 2);
				pos += 2 + length * 2;
			}
			if (procedure != null)
			{
				response.Error(2812, 16, "Could not find stored procedure '" + procedure + "'.");
				return;
			}

			// sp_executesql: @stmt, @params, then each value, all NVARCHAR.
			pos += 2;
			List<string> values = new List<string>();
			Dictionary<string, string> parameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			while (pos < message.Length)
			{
				string name = Encoding.Unicode.GetString(message, pos + 1, message[pos] * 2);
				pos += 1 + message[pos] * 2 + 1;
				if (message[pos] != 0xE7 || BitConverter.ToUInt16(message, pos + 1) == 0xFFFF)
				{
					response.Error(8016, 16, "The SQL Server stand-in takes NVARCHAR parameters only.");
					return;
				}
				pos += 8;
				length = BitConverter.ToUInt16(message, pos);
				pos += 2;
				string value = length == 0xFFFF ? null : Encoding.Unicode.GetString(message, pos, length);
				pos += length == 0xFFFF ? 0 : length;
				if (values.Count >= 2)
					parameters[name] = value;
				values.Add(value);
			}
			Answer(catalog, values[0], parameters, response);
		}

		private static void Answer(Catalog catalog, string statement, Dictionary<string, string> parameters,
			Response response)
		{
			if (!Catalog.Reads(statement))
			{
				response.Error(50000, 16, "The SQL Server stand-in answers only the catalog query of sys.objects and sys.columns.");
				return;
			}
			List<object[]> rows;
			try
			{
				rows = catalog.Query(statement, parameters);
			}
			catch (ArgumentException ex)
			{
				response.Error(137, 15, ex.Message);
				return;
			}
			response.Columns(Catalog.ColumnNames, Catalog.OrderColumn);
			foreach (object[] row in rows)
				response.Row(row);
			response.Done(0x10, rows.Count);
		}
		#endregion

		private static void BVarChar(BinaryWriter w, string text)
		{
			w.Write((byte)text.Length);
			w.Write(Encoding.Unicode.GetBytes(text));
		}

		/// <summary>
		/// The tokens of one answer, sent in packets of at most 4096 bytes.
		/// </summary>
		private class Response
		{
			private readonly MemoryStream _data = new MemoryStream();
			private readonly BinaryWriter _w;

			public Response()
			{
				_w = new BinaryWriter(_data);
			}

			public void Bytes(params byte[] bytes)
			{
				_w.Write(bytes);
			}

			/// <summary>
			/// A token whose body follows its two-byte length.
			/// </summary>
			public void Token(byte token, Action<BinaryWriter> body)
			{
				MemoryStream data = new MemoryStream();
				body(new BinaryWriter(data));
				_w.Write(token);
				_w.Write((ushort)data.Length);
				_w.Write(data.ToArray());
			}

			/// <summary>
			/// An ERROR token and the DONE that ends the answer in error.
			/// </summary>
			public void Error(int number, byte severity, string message)
			{
				Token(0xAA, w =>
				{
					w.Write(number);
					w.Write((byte)1);
					w.Write(severity);
					w.Write((ushort)message.Length);
					w.Write(Encoding.Unicode.GetBytes(message));
					BVarChar(w, "SqlServer");
					BVarChar(w, "");
					w.Write(1);
				});
				Done(0x02, 0);
			}

			public void Done(int status, long count)
			{
				_w.Write((byte)0xFD);
				_w.Write((ushort)status);
				_w.Write((ushort)0xC1);
				_w.Write(count);
			}

			/// <summary>
			/// COLMETADATA: NVARCHAR columns, but for the one INT column at intColumn.
			/// </summary>
			public void Columns(string[] names, int intColumn)
			{
				_w.Write((byte)0x81);
				_w.Write((ushort)names.Length);
				for (int i = 0; i < names.Length; i++)
				{
					_w.Write(0);
					_w.Write((ushort)0x01);
					if (i == intColumn)
						_w.Write(new byte[] { 0x26, 4 });
					else
					{
						_w.Write((byte)0xE7);
						_w.Write((ushort)8000);
						_w.Write(Collation);
					}
					BVarChar(_w, names[i]);
				}
			}

			public void Row(object[] values)
			{
				_w.Write((byte)0xD1);
				foreach (object value in values)
				{
					if (value is int)
					{
						_w.Write((byte)4);
						_w.Write((int)value);
						continue;
					}
					byte[] text = Encoding.Unicode.GetBytes((string)value);
					_w.Write((ushort)text.Length);
					_w.Write(text);
				}
			}

			public void Send(Stream stream)
			{
				byte[] data = _data.ToArray();
				byte id = 1;
				int pos = 0;
				do
				{
					int n = Math.Min(PacketSize - 8, data.Length - pos);
					bool last = pos + n == data.Length;
					// Each packet, header and body, goes out in one write.
					byte[] packet = new byte[n + 8];
					packet[0] = 0x04;
					packet[1] = (byte)(last ? 1 : 0);
					packet[2] = (byte)((n + 8) >> 8);
					packet[3] = (byte)(n + 8);
					packet[6] = id++;
					Array.Copy(data, pos, packet, 8, n);
					stream.Write(packet, 0, packet.Length);
					pos += n;
				}
				while (pos < data.Length);
			}
		}
	}
}
