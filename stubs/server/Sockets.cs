// Part of the stand-in server (stubs/server), not a stand-in of its own: the TCP side that the order
// server, the NOR websocket and the notification socket share. One listener serves each connection
// on a thread of its own; one teardown keeps a connection in its server's client list while it lasts
// and closes it when its session ends.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace StandIn
{
    public static class Sockets
    {
        /// <summary>
        /// 듣기 시작합니다. 포트가 0 이면 빈 포트. 받은 연결마다 serve 를 스레드 하나에서 부릅니다. 듣는 포트
        /// </summary>
        public static int Listen(int port, Action<TcpClient> serve)
        {
            TcpListener listener = new TcpListener(IPAddress.Parse(Program.Host), port);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient tcp = listener.AcceptTcpClient();
                    new Thread(() => serve(tcp)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        /// <summary>
        /// 연결 하나 : session 이 끝날 때까지 clients 에 두고 (예외는 error 로 알립니다), 끝나면 빼고 닫습니다.
        /// </summary>
        public static void Serve<T>(List<T> clients, T client, TcpClient tcp, Action session, Action<Exception> error)
        {
            lock (clients)
            {
                clients.Add(client);
            }
            try
            {
                session();
            }
            catch (Exception ex)
            {
                error(ex);
            }
            lock (clients)
            {
                clients.Remove(client);
            }
            tcp.Close();
        }
    }
}
