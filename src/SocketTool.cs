/*
 * Manages one TCP client connection for message traffic. Connect resolves the address and starts
 * an asynchronous connect, and on success ConnectHandler starts a background thread running
 * Receive. Receive fills a 256 KiB buffer and lets DecodeData cut length-prefixed frames into
 * NetPacket objects, queued under a lock for the main thread to take through CheckReceivePacket.
 * SendMessage encodes and sends asynchronously, and SendHandler continues any partial send. The
 * state field, written by both threads, stops the receive loop and gates sending, and Clear resets
 * everything to CREATE.
 */
using System;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using System.Collections.Generic;
using System.Threading;
using ProtoBuf;
///  <summary>
///  ScoketException是由Socket引起的一个特定SocketError.当出现这种异常的时候我们可以继续使用Socket，日后可以继续使用Socket进行网络通讯。<br>
///  ArgumentNullException异常一般不会出现，一旦出现程序一般结束运行，无法继续使用。<br>
/// </summary>
public class SocketTool
{
	public const int RECEIVE_TIME_OUT_DEFAULT = 25000;
	public const int BUFF_LEN = 1024 * 256;


	private Queue<NetPacket> receivePackage;
	private Queue<ErrorPacket> receiveError;

	private ByteBuffer receiveBuffer;

	private Socket socket;

	private SocketState state;
	private int sendTimeout;

	private Thread receiveThread;

	private string name;

	public static long GcByteCounter = 0;

	public bool connJustComplete;

	/// <summary>
	/// Pool of send-progress records. The reset callback drops the byte array and socket references
	/// when a helper is returned, so a pooled helper holds neither.
	/// </summary>
	private MyObjectPool<SendHelper> helperPool = new MyObjectPool<SendHelper>(null, sh =>
	{
		sh.data = null;
		sh.socket = null;
	}, () => { return new SendHelper(); }, null, false);

	public SocketTool(string name, string address, int port, int timeout = 15 * 1000)
	{
		this.name = name;
		this.address = address;
		this.port = port;
		sendTimeout = timeout;
		receivePackage = new Queue<NetPacket>();
		receiveError = new Queue<ErrorPacket>();

		state = SocketState.CREATE;
	}

	/// <summary>
	/// Address
	/// </summary>
	public string address { get; private set; }

	/// <summary>
	/// Port
	/// </summary>
	public int port { get; private set; }

	public string Name
	{
		get { return name; }
	}

	/// <summary>
	/// socketTool是否连接
	/// </summary>
	public bool Connected
	{
		get
		{
			return socket == null ? false : socket.Connected;
		}
	}

	/// <summary>
	/// socketTool工作状态
	/// </summary>
	public SocketState State
	{
		get { return state; }
	}


	/// <summary>
	/// 开始连接
	/// </summary>
	public void Connect()
	{
		// Tears down any previous socket and receive thread first, so a reconnect does not leave
		// two readers on the buffer.
		Clear();
		GLog.Log("#################connect to server: ip " + address + " port: " + port + "##############");

		IPAddress ipAddress;

		if (IsValidIP(address))
		{
			ipAddress = IPAddress.Parse(address);
		}
		else
		{
			// Host names are resolved through DNS, and the first returned address is used. An
			// empty result or a failed lookup throws out of Connect, because only the BeginConnect
			// call below sits inside the try.
			IPHostEntry host = Dns.GetHostEntry(address);
			IPAddress[] addressList = host.AddressList;
			ipAddress = addressList[0];
		}

		if (YCPlugin.IsSupportIpv4(address))
		{
			socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
		}
		else
		{
			ipAddress = IPAddress.Parse(YCPlugin.GetIpv6(address));
			socket = new Socket(ipAddress.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
		}

		socket.Blocking = true;
		socket.SendTimeout = sendTimeout;
		socket.NoDelay = true;
		SetReceiveTimeOut(RECEIVE_TIME_OUT_DEFAULT);
		try
		{
			// State becomes CONNECTING before BeginConnect, and the callback later moves it to
			// WORKING or CONNECT_ERROR.
			state = SocketState.CONNECTING;
			socket.BeginConnect(ipAddress, port, new AsyncCallback(ConnectHandler), socket);
		}
		catch (SocketException e)
		{
			state = SocketState.CONNECT_ERROR;
			Debug.LogError(e);
		}
	}

	/// <summary>
	/// 检测IP是否合理
	/// </summary>
	public bool IsValidIP(string ip)
	{
		if (System.Text.RegularExpressions.Regex.IsMatch(ip, @"[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}"))
		{
			string[] ips = ip.Split('.');
			if (ips.Length == 4 || ips.Length == 6)
			{
				if (int.Parse(ips[0]) < 256 && int.Parse(ips[1]) < 256 & int.Parse(ips[2]) < 256 & int.Parse(ips[3]) < 256)
				{
					return true;
				}
				return false;
			}
			return false;
		}
		return false;
	}

	public void SetReceiveTimeOut(int pTime)
	{
		if (Connected)
			socket.ReceiveTimeout = pTime;
	}

	//获取Ipv6通讯地址，安卓ipV4地址通讯时不会将ipv4地址转换为ipv6地址，需要进行转换
	private string GetIpv6(string ipv4Host)
	{
		string[] hostTemp = ipv4Host.Split('.');
		int[] hostAddress = new int[4];

		for (int i = 0; i < 4; i++)
		{
			hostAddress[i] = int.Parse(hostTemp[i]);
		}
		string host = string.Format("64:ff9b::{0}{1}:{2}{3}",
						Convert.ToString(hostAddress[0], 16).PadLeft(2, '0'),
						Convert.ToString(hostAddress[1], 16).PadLeft(2, '0'),
						Convert.ToString(hostAddress[2], 16).PadLeft(2, '0'),
						Convert.ToString(hostAddress[3], 16).PadLeft(2, '0')
						);
		return host;
	}

	/// <summary>
	/// 异步连接回调
	/// </summary>
	private void ConnectHandler(IAsyncResult async)
	{
		try
		{
			Socket socket = (Socket)async.AsyncState;
			// Connected is checked before EndConnect, and a false result is treated as a failed
			// attempt.
			if (socket.Connected)
			{
				socket.EndConnect(async);
				state = SocketState.WORKING;
				// Waits for any earlier receive thread to exit, so only one thread reads the
				// socket and the buffer.
				if (null != receiveThread && receiveThread.IsAlive)
				{
					receiveThread.Join();
				}
				receiveThread = new Thread(Receive);
				receiveThread.Start();
			}
			else
			{
				state = SocketState.CONNECT_ERROR;
				Debug.LogError("Socket connect Error");
			}
		}
		catch (Exception error)
		{
			Debug.LogError("Connect error,Exception " + error);
			state = SocketState.CONNECT_ERROR;
		}
		// Set on success and failure alike, so polling code learns the attempt finished.
		connJustComplete = true;
	}

	/// <summary>
	/// 接受函数开启线程
	/// </summary>
	public void Receive()
	{
		int watch = 0;
		try
		{
			receiveBuffer = new ByteBuffer(1024 * 256);

			while (true)
			{
				watch++;
				// state is rechecked on each pass, so Clear or an error path that changes it ends
				// the loop once the current blocking Receive returns.
				if (state != SocketState.WORKING)
				{
					break;
				}
				// 下动作：等待接受服务器数据
				int receiveLen = socket.Receive(receiveBuffer.data, receiveBuffer.GetReadableCount(), receiveBuffer.GetRemainCapacity(), SocketFlags.None);
				// A zero-byte result from a blocking Receive means the peer closed the connection.
				if (receiveLen != 0)
				{
					receiveBuffer.AddWriteIndex(receiveLen);
					bool next;
					// Decodes as many complete frames as the new bytes allow. Consumed bytes are
					// then discarded, so a trailing partial frame waits for the next Receive.
					do
					{
						next = DecodeData();
					}
					while (next);
					receiveBuffer.RemoveReadedBytes();
				}
				else
				{
					socket.Close();
					state = SocketState.CLOSE;
					Debug.LogError("Socket receive length 0,socket closed ");
					break;
				}
			}
		}
		catch (Exception error)
		{
			if (socket != null)
			{
				socket.Close();
				state = SocketState.ERROR;
			}
			Debug.LogError("Socket receive error " + error);
		}
	}

	private bool DecodeData()
	{
		// The first six bytes are the frame header; its first four hold the body length in network
		// byte order.
		if (receiveBuffer.GetReadableCount() < 6)
		{
			return false;
		}

		int bodyLength = BitConverter.ToInt32(receiveBuffer.data, receiveBuffer.ReadIndex);

		bodyLength = IPAddress.NetworkToHostOrder(bodyLength);

		// Rejects a length that could never fit in the buffer with its header, since such a frame
		// would wait for bytes that cannot arrive. With 262144-byte storage, the largest body
		// accepted is 262138.
		if (bodyLength < 0 || bodyLength > receiveBuffer.data.Length - 6)
		{
			socket.Close();
			state = SocketState.PB_ERROR;
			Debug.LogError("socket 包长度错误 length:" + bodyLength);
			return false;
		}

		// body length 是code之后的长度
		if (receiveBuffer.GetReadableCount() < bodyLength + 6)
		{
			return false;
		}
		int opcode;
		object msg;
		// The whole frame must already be buffered by this point, e.g. 16 bytes for bodyLength 10.
		if (PacketHelper.Bytes2ObjTcp(receiveBuffer.data, receiveBuffer.ReadIndex, bodyLength, out opcode, out msg))
		{
			var packet = new NetPacket(opcode, msg);
			// Locked because the main thread dequeues from this queue in CheckReceivePacket.
			lock (receivePackage)
			{
				receivePackage.Enqueue(packet);
			}
		}
		else
		{
			// A frame that fails to decode closes the socket and sets PB_ERROR, which also ends
			// the receive loop.
			socket.Close();
			state = SocketState.PB_ERROR;
			Debug.LogError("socket 解析错误 id:" + opcode);
			return false;
		}

		receiveBuffer.AddReadIndex(bodyLength + 6);  // 只要收到了完整信息，就会前移缓冲
		return true;
	}

	/// <summary>
	/// 发送消息接口1
	/// </summary>
	public bool SendMessage(NetPacket packet)
	{
		return SendMessage(packet.id, packet.message);
	}

	/// <summary>
	/// 发送消息接口2
	/// </summary>
	public bool SendMessage(int opcode, object msg)
	{
		if (state != SocketState.WORKING)
		{
			return false;
		}

		byte[] buff;
		int length = 0;
		// The opcode is narrowed to short here, and only the first length bytes of buff are sent.
		PacketHelper.Obj2BytesTcp((short)opcode, msg, out buff, out length);


		var sh = helperPool.Get();
		sh.data = buff;
		sh.socket = socket;
		sh.sendNumber = 0;
		sh.needSendLength = length;
		try
		{
			socket.BeginSend(buff, 0, length, SocketFlags.None, new AsyncCallback(SendHandler), sh);
		}
		catch (Exception e)
		{
			Debug.LogError("socket begin send message error! " + e.ToString());
			// A failed BeginSend tears the whole connection down through Clear, which resets state
			// to CREATE.
			Clear();
			return false;
		}
		return true;
	}

	/// <summary>
	/// 发送回掉函数
	/// </summary>
	private void SendHandler(IAsyncResult async)
	{
		SendHelper helper = (SendHelper)async.AsyncState;
		if (!helper.socket.Connected)
		{
			return;
		}
		try
		{
			var number = helper.socket.EndSend(async);
			helper.sendNumber += number;
			// The socket may accept only part of the data, so the remainder is sent from the
			// current offset. For example, if 100 of 300 bytes went out, 200 are sent starting at
			// byte 100.
			if (helper.sendNumber < helper.needSendLength)
			{
				socket.BeginSend(helper.data, helper.sendNumber, helper.needSendLength - helper.sendNumber, SocketFlags.None, new AsyncCallback(SendHandler), helper);
			}
			else
			{
				// Only after every byte is sent are the array returned to BlockPool and the helper
				// returned to its pool.
				BlockPool.Instance.Free(ref helper.data);
				helperPool.Release(helper);
			}
		}
		catch (Exception error)
		{
			Debug.LogError("End Send Error " + error);
			socket.Close();
			state = SocketState.ERROR;
		}
	}

	/// <summary>
	/// 关闭释放ScoketTool
	/// </summary>
	public void Clear()
	{
		if (null != socket)
		{
			if (socket.Connected)
			{
				socket.Shutdown(SocketShutdown.Both);
				socket.Close();
			}
			socket = null;
		}
		if (null != receivePackage)
		{
			receivePackage.Clear();
		}
		if (null != receiveError)
		{
			receiveError.Clear();
		}
		// The socket is closed above first, so a receive thread blocked in Receive can fail out
		// and this Join returns.
		if (null != receiveThread && receiveThread.IsAlive)
		{
			receiveThread.Join();
		}

		state = SocketState.CREATE;
	}

	/// <summary>
	/// 重新连接
	/// </summary>
	public void Reconnect(string address, int port)
	{
		this.address = address;
		this.port = port;
		Connect();
	}

	/// <summary>
	/// 出现接受错误
	/// </summary>
	private void ReceiveError(ErrorPacket errorPacket)
	{
		lock (receiveError)
		{
			receiveError.Enqueue(errorPacket);
		}
	}

	/// <summary>
	/// 检查返回包
	/// </summary>
	public NetPacket CheckReceivePacket()
	{
		// Returns null when nothing is queued; repeated calls drain the packets in arrival order.
		if (null == receivePackage)
		{
			return null;
		}
		lock (receivePackage)
		{
			if (receivePackage.Count == 0)
				return null;
			return receivePackage.Dequeue();
		}
	}

	/// <summary>
	/// 检查返回错误码
	/// </summary>
	public ErrorPacket CheckError()
	{
		// Same locked, null-when-empty polling as CheckReceivePacket, applied to the error queue.
		if (null == receiveError)
		{
			return null;
		}
		lock (receiveError)
		{
			if (receiveError.Count == 0)
				return null;
			return receiveError.Dequeue();
		}
	}

	/// <summary>
	/// 关闭释放ScoketTool
	/// </summary>
	public void Close()
	{
		Clear();
	}

	/// <summary>
	/// Per-send progress: sendNumber counts the bytes already accepted out of needSendLength bytes
	/// from data.
	/// </summary>
	internal class SendHelper
	{
		public Socket socket;
		public int sendNumber;
		public byte[] data;
		public int needSendLength;
	}
}
