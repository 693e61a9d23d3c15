/*
 * Checks the high-score form. With nothing typed, the name is "Player" followed by a number of one
 * to four digits; typed text is cut to 40 characters; two submit clicks send one GET carrying the
 * escaped name and the high score; and a request that fails prints a line starting "WWW Error: ".
 * Each test points HttpClient's process-wide default proxy at a local port, because the WWW stub
 * uses HttpClient, and restores the machine setting in a finally block.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class HighscoreTests : SceneTest
{
    private static SaveHighscore Form()
    {
        // Set before Start, because the request line below expects the score 250.
        Score.highScore = 250;
        SaveHighscore form = Make<SaveHighscore>("Highscore form");
        form.gameObject.SendMessage("Start");
        return form;
    }

    private static void Submit(SaveHighscore form)
    {
        // The GUI.Button stub returns true for one pass only, and only for the button whose text
        // matches, so each call is a single click.
        GUI.clickedButton = "SUBMIT HIGHSCORE";
        form.gameObject.SendMessage("OnGUI");
    }

    [Fact]
    public void SubmitSendsTheTypedNameAndHighScoreOnce()
    {
        // A local listener stands in as the HTTP proxy, so no request leaves this machine.
        TcpListener proxy = new TcpListener(IPAddress.Loopback, 0);
        proxy.Start();
        List<string> requests = new List<string>();
        Task.Run(() =>
        {
            while (true)
            {
                using (TcpClient client = proxy.AcceptTcpClient())
                using (StreamReader reader = new StreamReader(client.GetStream()))
                {
                    lock (requests)
                    {
                        // Only the request line is kept. A proxied request carries the full URL
                        // there, which lets the test check the path.
                        requests.Add(reader.ReadLine());
                    }

                    // Skips the headers up to the blank line that ends them.
                    while (reader.ReadLine() != "")
                    {
                    }

                    // An empty 200 reply that closes the connection, so the blocking WWW
                    // constructor returns.
                    byte[] response = System.Text.Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                    client.GetStream().Write(response, 0, response.Length);
                }
            }
        });
        IWebProxy machineProxy = HttpClient.DefaultProxy;
        HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)proxy.LocalEndpoint).Port);
        try
        {
            SaveHighscore form = Form();
            form.gameObject.SendMessage("OnGUI");
            Assert.Matches("^Player[1-9][0-9]{0,3}$", SaveHighscore.playerName);

            // 45 characters are typed and 40 are expected back.
            GUI.typedText = new string('a', 45);
            form.gameObject.SendMessage("OnGUI");
            Assert.Equal(new string('a', 40), SaveHighscore.playerName);

            // EscapeDataString turns the space into %20 and the slash into %2F.
            GUI.typedText = "Ann Lee/2";
            Submit(form);
            Submit(form);

            Assert.Equal(new[] { "GET http://dreamlo.com/lb/YOUR_PRIVATE_CODE/add/Ann%20Lee%2F2/250 HTTP/1.1" }, requests);
        }
        finally
        {
            HttpClient.DefaultProxy = machineProxy;
            proxy.Stop();
        }
    }

    [Fact]
    public void AFailedSubmitPrintsTheError()
    {
        // The port is freed before use, so nothing listens on it. The connection is refused, and
        // the WWW stub stores the error message.
        TcpListener unused = new TcpListener(IPAddress.Loopback, 0);
        unused.Start();
        int port = ((IPEndPoint)unused.LocalEndpoint).Port;
        unused.Stop();
        IWebProxy machineProxy = HttpClient.DefaultProxy;
        TextWriter console = System.Console.Out;
        StringWriter output = new StringWriter();
        HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + port);
        System.Console.SetOut(output);
        try
        {
            Submit(Form());
        }
        finally
        {
            HttpClient.DefaultProxy = machineProxy;
            System.Console.SetOut(console);
        }

        Assert.Matches("^WWW Error: .+", output.ToString());
    }
}
