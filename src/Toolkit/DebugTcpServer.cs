using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;

namespace dalnefen.Toolkit14;

/// <summary>
/// A loopback channel of text lines: "status" is answered with status(), any other line with
/// onCommand(line), each answer an integer on its own line. BroadcastEvent sends a JSON line to
/// every connected client.
/// </summary>
public class DebugTcpServer(int port, Func<string, int> onCommand, Func<int> status)
{
    private readonly TcpListener _listener = new(IPAddress.Loopback, port);
    private readonly ConcurrentDictionary<StreamWriter, byte> _clients = new();

    public void Start()
    {
        _listener.Start();
        // Clients are served on the thread pool, not on the caller's UI context.
        Task.Run(async () =>
        {
            while (true)
                _ = ServeAsync(await _listener.AcceptTcpClientAsync());
        });
    }

    private async Task ServeAsync(TcpClient client)
    {
        using (client)
        using (var reader = new StreamReader(client.GetStream()))
        {
            var writer = new StreamWriter(client.GetStream()) { AutoFlush = true };
            _clients[writer] = 0;
            try
            {
                string line;
                while ((line = await reader.ReadLineAsync()) != null)
                {
                    var answer = line.Trim() == "status" ? status() : onCommand(line);
                    WriteLine(writer, answer.ToString());
                }
            }
            catch (IOException) { }
            finally
            {
                _clients.TryRemove(writer, out _);
            }
        }
    }

    public void BroadcastEvent(string json)
    {
        foreach (var writer in _clients.Keys)
        {
            try
            {
                WriteLine(writer, json);
            }
            catch (Exception)
            {
                _clients.TryRemove(writer, out _);
            }
        }
    }

    private static void WriteLine(StreamWriter writer, string line)
    {
        lock (writer)
            writer.WriteLine(line);
    }
}
