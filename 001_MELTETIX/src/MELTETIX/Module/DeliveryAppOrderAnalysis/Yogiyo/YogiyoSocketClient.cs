/*
 * Keeps a login session open with a notification server over a ClientSocket and passes what the
 * server sends on to subscribers through events. Connect stores the connection info and opens the
 * socket. OnConnect then sends Login, and OnReceive sets IsLogin and raises status, message or
 * order events depending on the command. A timer sends Nop every 60 seconds, and each ResNop reply
 * refreshes lastNopTime; once 300 seconds pass without one, the timer raises NotNOP and
 * reconnects. Send and Reconnect move themselves onto the main form's UI thread, so timer-driven
 * sends and reconnects run there.
 */
using System;
using TR.MybellSocket.Core.Common;
using TR.MybellSocket.Core.Common.Model;
using System.Net.Sockets;
using MELTETIX.ModooPos.App.common;
using System.Windows.Forms;
using System.Timers;
using System.Threading;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo
{
	public class YogiyoSocketClient : IDisposable
	{
		public bool IsLogin { get; private set; }

		/// <summary>
		/// Values passed to statusChangeHandler; NotNOP comes from onTimer just before it
		/// reconnects.
		/// </summary>
		public enum Status
		{
			Unknown = -1,
			Logout = 0, //로그아웃
			Login = 1, // 로그인 (문제 없음.)
			NotNOP = 2 // nop 응답이 오지 않음, 재접속 필요 
		}

		public delegate void ErrHandler(string msg);
		public event ErrHandler errHandler;

		public delegate void MsgHandler(string msg);
		public event MsgHandler msgHandler;

		public delegate void DeliveryAgencyNotificationHandler(string msg);
		public event DeliveryAgencyNotificationHandler deliveryAgencyNotificationHandler;
		public delegate void DeliveryAgencyNotificationHandlerV2(string msg);
		public event DeliveryAgencyNotificationHandlerV2 deliveryAgencyNotificationHandlerV2;

		public delegate void OrderAppNotificationHandler(string msg);
		public event OrderAppNotificationHandler orderAppNotificationHandler;

		public delegate void SndHandler(Command cmd, string id, string password, string msg);
		public event SndHandler sndHandler;

		public delegate void StatusChangeHandler(Status status);
		public event StatusChangeHandler statusChangeHandler;

		private System.Timers.Timer timer;
		/// <summary>
		/// The tick interval is in milliseconds, so a Nop goes out every 60,000 ms. The Nop timeout
		/// is 300,000 ms, so about five ticks without a ResNop pass before a tick reconnects.
		/// </summary>
		private readonly double DEFAULT_TIMER_INTERVAL = 60 * 1000;
		private readonly double DEFAULT_NOP_ITERVAL = 300 * 1000;
		/// <summary>
		/// Starts at construction time, so the first timeout is counted from when the object was
		/// created, not from Connect.
		/// </summary>
		private DateTime lastNopTime = DateTime.Now;

		private ClientSocket clientSocket;

		public class ConnectionInfo
		{
			public string ip;
			public int port;
			public string userId;
		}

		private ConnectionInfo conInfo;

		/// <summary>
		/// The timer runs from construction, but onTimer does nothing until Connect has set
		/// conInfo.
		/// </summary>
		public YogiyoSocketClient()
		{
			// init
			IsLogin = false;

			// timer
			timer = new System.Timers.Timer();
			timer.Interval = DEFAULT_TIMER_INTERVAL;
			timer.Elapsed += new ElapsedEventHandler(onTimer);
			timer.Start();
		}

		/// <summary>
		/// Stops the timer before closing so that later ticks neither send Nop nor reconnect.
		/// </summary>
		public void Dispose()
		{
			if (timer != null)
			{
				timer.Stop();
				timer = null;
			}

			Close();
		}

		public void Connect(string ip, int port, string userId)
		{
			Connect(new ConnectionInfo() { ip = ip, port = port, userId = userId });
		}

		/// <summary>
		/// A socket is created only when none exists. If one already exists, only conInfo is
		/// replaced and no new connection is opened. Exceptions show a 10-second error toast and go
		/// to errHandler.
		/// </summary>
		public void Connect(ConnectionInfo info)
		{
			try
			{
				if (info == null && errHandler != null)
				{
					errHandler(String.Format("connection info null"));
					return;
				}

				if (String.IsNullOrEmpty(info.userId) && errHandler != null)
				{
					errHandler(String.Format("invalid userid: {0} ", info.userId));
					return;
				}

				conInfo = info;

				if (clientSocket == null)
				{
					clientSocket = new ClientSocket();
					clientSocket.conEventHandler += new ConEventHandler(OnConnect);
					clientSocket.sndEventHandler += new SndEventHandler(OnSend);
					clientSocket.rcvEventHandler += new RcvEventHandler(OnReceive);

					// The result of the connect attempt arrives in OnConnect, which sends Login.
					clientSocket.Connect(info.ip, info.port);
				}
			}
			catch (Exception e)
			{
				ToastsManager.toastsError("알림 수신 서버에 연결 할 수 없습니다.", 10000);
				if (errHandler != null) errHandler(e.Message);
			}
		}

		/// <summary>
		/// Sends conInfo.userId rather than the userId parameter. OnConnect passes a null password.
		/// </summary>
		private void Login(string userId, string password)
		{
			try
			{
				clientSocket.Send(Command.Login, conInfo.userId, password, null);
			}
			catch (Exception e)
			{
				if (errHandler != null) errHandler(e.Message);
			}
		}

		private void Logout(string userId)
		{
			try
			{
				clientSocket.Send(Command.Logout, conInfo.userId, null, null);

			}
			catch (Exception e)
			{
				if (errHandler != null) errHandler(e.Message);
			}
		}

		private delegate void Send_Delegate(Command cmd, string id, string password, string msg);
		/// <summary>
		/// Off the UI thread, it calls itself again through FormMain.Invoke, which waits for the
		/// call to finish, so the socket send happens on the UI thread. Errors go to errHandler and
		/// are not thrown.
		/// </summary>
		public void Send(Command cmd, string id, string password, string msg)
		{
			try
			{
				if (GlobalValue.FormMain.InvokeRequired)
				{
					GlobalValue.FormMain.Invoke(new Send_Delegate(Send), new object[] { cmd, id, password, msg });
				}
				else
				{
					clientSocket.Send(cmd, id, password, msg);

				}
			}
			catch (Exception e)
			{
				if (errHandler != null) errHandler(e.Message);
			}
		}

		/// <summary>
		/// Unhooks the handlers, sends Logout while the socket is still open, then closes and
		/// clears clientSocket so the next Connect builds a fresh one. IsLogin is cleared even when
		/// there is no socket.
		/// </summary>
		private void Close()
		{
			if (clientSocket != null)
			{
				clientSocket.conEventHandler -= new ConEventHandler(OnConnect);
				clientSocket.sndEventHandler -= new SndEventHandler(OnSend);
				clientSocket.rcvEventHandler -= new RcvEventHandler(OnReceive);

				if (conInfo != null && !String.IsNullOrEmpty(conInfo.userId))
				{
					Logout(conInfo.userId);
				}

				clientSocket.Close();
				clientSocket = null;
			}
			IsLogin = false;
		}

		private delegate void Reconnect_Delegate(ConnectionInfo conInfo);
		/// <summary>
		/// Close clears clientSocket, so the null check in Connect passes and a new socket is
		/// opened with the same info.
		/// </summary>
		private void Reconnect(ConnectionInfo conInfo)
		{
			if (GlobalValue.FormMain.InvokeRequired)
			{
				GlobalValue.FormMain.Invoke(new Reconnect_Delegate(Reconnect), new object[] { conInfo });
			}
			else
			{
				Close();

				if (conInfo != null)
				{
					Connect(conInfo);
				}
			}
		}

		/// <summary>
		/// Example: the last ResNop came at 0 s. At the tick near 360 s, 360,000 &gt; 300,000, so
		/// NotNOP is raised and the client reconnects. At earlier ticks only a Nop is sent.
		/// </summary>
		private void onTimer(object sender, ElapsedEventArgs e)
		{
			if (conInfo != null)
			{
				if ((DateTime.Now - lastNopTime).TotalMilliseconds > DEFAULT_NOP_ITERVAL)
				{
					statusChangeHandler(Status.NotNOP);
					// Resetting the time here makes the following ticks wait another 300 s instead
					// of reconnecting on every tick.
					lastNopTime = DateTime.Now;
					Reconnect(conInfo);
				}
				else
				{
					Send(Command.Nop, conInfo.userId, null, null);
				}

			}
		}

		/// <summary>
		/// An empty err means the connection succeeded, so Login follows.
		/// </summary>
		public void OnConnect(String err)
		{
			if (!String.IsNullOrEmpty(err) && errHandler != null)
			{
				errHandler(err);
				return;
			}
			Login(conInfo.userId, null);

		}

		public void OnSend(String err)
		{
			if (!String.IsNullOrEmpty(err) && errHandler != null)
			{
				errHandler(err);
				return;
			}
		}

		public void OnReceive(Data data, ClientSocket socket, String err)
		{
			if (!String.IsNullOrEmpty(err) && errHandler != null)
			{
				errHandler(err);
				return;
			}

			if (data == null)
			{
				if (errHandler != null) errHandler("잘못된 데이터 입니다.");
				return;
			}

			switch (data.cmdCommand)
			{
				case Command.ResNop:
					{
						// Refreshing this time is what keeps onTimer and isConnected from treating
						// the link as dead.
						lastNopTime = DateTime.Now;
					}
					break;
				case Command.ResLogin:
					{
						// ok
						IsLogin = true;

						statusChangeHandler(Status.Login);
					}
					break;
				case Command.ResLogout:
					{
						// ok
                        IsLogin = false;

						statusChangeHandler(Status.Logout);
					}
					break;
				case Command.Msg:
					{
						if (msgHandler != null)
							msgHandler(data.strMessage);
					}
					break;
				case Command.RecvReconnect:
					{
						// Blocks the receiving thread for one second. RecvReconnectOK is not sent
						// here; it is handed to the sndHandler subscriber.
						Thread.Sleep(1 * 1000); // 1초간 쉬고 그다음 보낸다.
						if (sndHandler != null)
							sndHandler(Command.RecvReconnectOK, conInfo.userId, null, null);
					}
					break;
				case Command.RecvOrder:
					{
						// Acknowledges on the socket that delivered the order before raising the
						// event; the two other order commands below do the same.
						socket.Send(Command.RecvOrderOk, conInfo.userId, null, null);
						deliveryAgencyNotificationHandler(data.strMessage);
					}
					break;
				case Command.RecvOrderV2:
					{
						socket.Send(Command.RecvOrderOkV2, conInfo.userId, null, null);
                        deliveryAgencyNotificationHandlerV2(data.strMessage);
					}
					break;
				case Command.RecvBaeDalOrder:
					{
						socket.Send(Command.RecvBaeDalOrderOk, conInfo.userId, null, null);
						orderAppNotificationHandler(data.strMessage);
					}
					break;
				default:
					// 이 외 다른 것은 전부 무시
					break;

			}
		}

		/// <summary>
		/// Example: logged in, with the last ResNop 310 s ago, gives false; the same at 200 s gives
		/// true.
		/// </summary>
		public bool isConnected()
		{
			try
			{
				if (clientSocket != null && conInfo != null)
				{
					if (IsLogin && (DateTime.Now - lastNopTime).TotalMilliseconds < DEFAULT_NOP_ITERVAL)
					{
						return true;
					}
					return false;
				}
			}
			catch (Exception)
			{
            }

			return false;
		}
	}
}
