/*
 * Sends queued log entries to a remote log server over TCP. Create reads the server address and
 * port, and a background thread repeatedly takes the whole queue as an array. For each array it
 * opens a new connection, serializes the array with BinaryFormatter and closes the connection.
 * Batches that fail to send are passed to the Error event and are not retried.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;

namespace Obvetor.LogWriter.LogDestinations
{
    /// <summary>
    /// Wysyła zebrane logi do serwera logowania przez połączenie TCP.
    /// </summary>
    public class SocketLogDestination : AbstractLogDestination
    {
        private string serverIpAddress;
        private int serverPortNumber;
        private IPEndPoint serverEndPoint;

        /// <summary>
        /// Metoda inicjalizaująca zmienne
        /// </summary>
        /// <param name="parameters"></param>
        public override void Create(Dictionary<string, string> parameters)
        {
            // The settings are read only when the dictionary has exactly two entries, named
            // serverIpAddress and serverPortNumber. Otherwise serverEndPoint stays null, and each
            // send ends in a reported ArgumentNullException. Unparsable values throw from Create.
            if (parameters.Count == 2)
            {
                serverIpAddress = parameters["serverIpAddress"];
                serverPortNumber = int.Parse(parameters["serverPortNumber"]);
                serverEndPoint = new IPEndPoint(IPAddress.Parse(serverIpAddress), serverPortNumber);
            }

            LoggingThread = new Thread(SocketWritingThread);
            LoggingThread.Name = "SocketLoggingThread";
            LoggingThread.Start();
        }

        public override void Log(LogData logData)
        {
            LogQueue.Add(logData);
        }

        private void SocketWritingThread()
        {
            while (ContinueThread)
            {
                // Each iteration sends everything queued so far as one batch over one connection.
                while(ContinueThread && LogQueue.Count > 0)
                {
                    WriteToSocket(LogQueue.MoveToArray());
                }

                Pause(1000);
            }
        }

        private void WriteToSocket(LogData[] logData)
        {
            TcpClient tcpClient = null;
            NetworkStream networkStream = null;
            BinaryFormatter writer = new BinaryFormatter();
            try
            {
                tcpClient = new TcpClient();
                tcpClient.Connect(serverEndPoint);
                networkStream = tcpClient.GetStream();
                // The receiver gets one serialized LogData[] per connection, and the closed
                // connection marks its end.
                writer.Serialize(networkStream, logData);
            }
            catch (SocketException ex)
            {
                // Only socket, null-argument and I/O exceptions are caught here, and each one
                // reports the whole batch through Error.
                OnError(new LogErrorEventArgs(new LogDestinationException("Wyjątek SocketLogDestination: " + ex.Message, ex), logData));
            }
            catch (ArgumentNullException ex)
            {
                OnError(new LogErrorEventArgs(new LogDestinationException("Wyjątek SocketLogDestination: " + ex.Message, ex), logData));
            }
            catch (IOException ex)
            {
                OnError(new LogErrorEventArgs(new LogDestinationException("Wyjątek SocketLogDestination: " + ex.Message, ex), logData));
            }
            finally
            {
                // The stream and client are closed whether or not sending succeeded; either may
                // still be null if construction or connection failed.
                if (networkStream != null)
                {
                    networkStream.Close();
                }

                if (tcpClient != null)
                {
                    tcpClient.Close();
                }
            }
        }
    }
}
