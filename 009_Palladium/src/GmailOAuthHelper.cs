using System;
using System.Linq;
using MailKit.Net.Smtp;
using MimeKit;
using MailKit.Security;
using System.Net;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Diagnostics;



/// <summary>
/// Sends mail over SMTP authenticated with a Gmail OAuth 2.0 access token. The refresh token is
/// kept in a file, so the browser sign-in runs only when that file is missing.
/// </summary>
public class GmailOAuthHelper
{
    private readonly string clientId;
    private readonly string clientSecret;
    private readonly string userEmail;
    private readonly string redirectUri = "urn:ietf:wg:oauth:2.0:oob";
    /// <summary>
    /// This is a relative path, so it resolves against the process's current working directory.
    /// </summary>
    private readonly string tokenFile = "refresh_token.txt";


    public GmailOAuthHelper(string clientId, string clientSecret, string email)
    {
        this.clientId = clientId;
        this.clientSecret = clientSecret;
        this.userEmail = email;
    }


    public void SendEmail(MimeMessage mail, string smtp, int smtpPort, bool isSSL)
    {
        string accessToken;

        // When the file exists, its contents are used as the refresh token. Deleting the file
        // forces a new browser authorization on the next send.
        if (File.Exists(tokenFile))
        {

            string refreshToken = File.ReadAllText(tokenFile); // Read refresh token
            accessToken = RefreshAccessToken(refreshToken); // Always get new access token
        }
        else
        {

            string code = PromptUserForAuthorizationCode(); // Show message box and input dialog

            string response = ExchangeCodeForToken(code); // Exchange code for access token + refresh token
            accessToken = ExtractJson(response, "access_token"); // Extract access token
            string refreshToken = ExtractJson(response, "refresh_token"); // Extract refresh token
            // This is written before the SMTP step, so the token is kept even if sending fails.
            if (!string.IsNullOrEmpty(refreshToken))
                File.WriteAllText(tokenFile, refreshToken); // Save refresh token
        }

        SendViaSmtp(accessToken, mail, smtp, smtpPort, isSSL); // Send email using access token
    }


    private string PromptUserForAuthorizationCode()
    {
        // Open the default web browser to start the Gmail OAuth 2.0 authorization process.
        // The URL includes the required scopes (e.g., Gmail access), client ID, and redirect URI.
        Process.Start("https://accounts.google.com/o/oauth2/v2/auth?" +
                      "scope=https%3A%2F%2Fmail.google.com%2F&" +                  // Requests full Gmail access
                      "access_type=offline&" +                                     // Requests a refresh token
                      "include_granted_scopes=true&" +                             // Allows updating existing scopes
                      "response_type=code&" +                                      // Use authorization code flow
                      $"redirect_uri={Uri.EscapeDataString(redirectUri)}&" +       // Google will display the code instead of redirecting
                      $"client_id={Uri.EscapeDataString(clientId)}");              // App's OAuth client ID

        // Show a popup message telling the user to authorize and then come back to the app
        MessageBox.Show("After authorizing, paste the code below.");

        // Show an input box where the user can enter the authorization code received from the browser
        string code = Interaction.InputBox("Paste the authorization code here:", "Google Auth Code", "");

        // Return the code back to the caller so it can be exchanged for tokens
        return code;
    }


    /// <summary>
    /// Exchanges the one-time code pasted by the user. The redirect_uri must match the one used in
    /// the authorization URL.
    /// </summary>
    private string ExchangeCodeForToken(string code)
    {
        string postData =
            $"code={Uri.EscapeDataString(code)}&" +
            $"client_id={Uri.EscapeDataString(clientId)}&" +
            $"client_secret={Uri.EscapeDataString(clientSecret)}&" +
            $"redirect_uri={Uri.EscapeDataString(redirectUri)}&" +
            $"grant_type=authorization_code";

        return PostToGoogle(postData);
    }

    private string RefreshAccessToken(string refreshToken)
    {
        string postData =
            $"client_id={Uri.EscapeDataString(clientId)}&" +
            $"client_secret={Uri.EscapeDataString(clientSecret)}&" +
            $"refresh_token={Uri.EscapeDataString(refreshToken)}&" +
            $"grant_type=refresh_token";

        string response = PostToGoogle(postData);
        return ExtractJson(response, "access_token");
    }

    /// <summary>
    /// Posts form-encoded data to Google's token endpoint and returns the raw JSON body. A
    /// non-success HTTP status makes GetResponse throw a WebException.
    /// </summary>
    private string PostToGoogle(string postData)
    {
        var request = (HttpWebRequest)WebRequest.Create("https://oauth2.googleapis.com/token");
        request.Method = "POST";
        request.ContentType = "application/x-www-form-urlencoded";

        using (StreamWriter writer = new StreamWriter(request.GetRequestStream()))
        {
            writer.Write(postData);
        }

        using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
        using (StreamReader reader = new StreamReader(response.GetResponseStream()))
        {
            return reader.ReadToEnd();
        }
    }


    private string ExtractJson(string json, string key)
    {

        // The match is lazy and has no escape handling, so it only reads string-valued fields and
        // stops at the first quote. For example, {"access_token": "abc"} yields abc. The key is
        // placed into the pattern unescaped.
        var match = Regex.Match(json, $"\"{key}\"\\s*:\\s*\"(.*?)\"");

        if (!match.Success)
        {
            // A missing or non-string field yields null rather than an exception.
            return null;
        }
        return match.Groups[1].Value;

    }


    private void SendViaSmtp(string accessToken, MimeMessage mail, string smtp, int smtpPort, bool isSSL)
    {
        using (var client = new SmtpClient())
        {
            // With isSSL, TLS starts on connect. Otherwise the connection opens in plain text and
            // is upgraded with STARTTLS, so the port must match the chosen mode.
            if (isSSL)
                client.Connect(smtp, smtpPort, SecureSocketOptions.SslOnConnect);
            else
                client.Connect(smtp, smtpPort, SecureSocketOptions.StartTls);
            var oauth2 = new SaslMechanismOAuth2(userEmail, accessToken);
            client.Authenticate(oauth2);
            client.Send(mail);
            // Sends QUIT before the using block disposes the client.
            client.Disconnect(true);
        }
    }
}
