/*
 * Tests for reading and writing gbox.ini through the Program settings globals and Form1, plus the
 * value parsers and password codec. Each test drives the static Program fields and then checks
 * either those fields or the raw ini text, so tests share state through both the globals and the
 * one ini file in the output folder; the assembly attribute runs them one at a time for that
 * reason.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GBox;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SettingsTests
{
    static string IniFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "gbox.ini");

    [Fact]
    public void Form1SaveWritesTheFieldsToGboxIni()
    {
        // The form is loaded from freshly read settings, so the first assert checks that it shows
        // what GetSettings put in the globals.
        Program.GetSettings();
        using (Form1 form = new Form1())
        {
            form.Show();
            Assert.Equal(Program.g_sServer1, form.Controls["textBoxServer1"].Text);
            form.Controls["textBoxServer1"].Text = "127.0.0.1:2121";
            form.Controls["textBoxPassword1"].Text = "secret";
            ((CheckBox)form.Controls["checkBoxVip2"]).Checked = true;
            // An empty interval is saved, and the reload below expects the default of 3 in its
            // place.
            form.Controls["textBoxInterval"].Text = "";
            ((Button)form.Controls["buttonSave"]).PerformClick();
        }
        // Pumps any window messages still queued by the closed form before the settings are
        // reloaded.
        Application.DoEvents();
        // Clearing the globals first means the asserts below can pass only if GetSettings read the
        // values back from the ini.
        Program.g_sServer1 = Program.g_sPassword1 = "";
        Program.g_bVip2 = false;
        Program.GetSettings();
        Assert.Equal("127.0.0.1:2121", Program.g_sServer1);
        Assert.Equal("secret", Program.g_sPassword1);
        Assert.True(Program.g_bVip2);
        Assert.Equal(3, Program.g_nInterval);
        string ini = File.ReadAllText(IniFile);
        // The password is stored only in encoded form on its own CRLF-ended line, and the plain
        // text appears nowhere in the file.
        Assert.Contains("Password1=" + Program.PRINOZOEncodePwd("secret") + "\r\n", ini);
        Assert.DoesNotContain("secret", ini);
    }

    [Fact]
    public void GetSettingsWithoutIniWritesTheDefaults()
    {
        // With no ini present, GetSettings writes one from the current globals, so the company set
        // just before appears verbatim, slash included.
        File.Delete(IniFile);
        Program.g_sCompany1 = "shop/a";
        Program.GetSettings();
        Assert.Contains("Company1=shop/a\r\n", File.ReadAllText(IniFile));
    }

    [Fact]
    public void GetValueIgnoresCaseAndStopsAtTheLineEnd()
    {
        // The key match ignores case, and the value runs to the line break; a key at the end of
        // text with no break still yields its value, and a missing key yields "".
        Assert.Equal("ftp.host:21", Program.GetValue("Interval=3\r\nSERVER1=ftp.host:21\r\nUser1=u\r\n", "server1"));
        Assert.Equal("u", Program.GetValue("User1=u", "user1"));
        Assert.Equal("", Program.GetValue("User1=u\r\n", "server1"));
    }

    [Fact]
    public void PasswordEncodingRoundTrips()
    {
        string s = Program.PRINOZOEncodePwd("pass word 123");
        // The 13-character input encodes to 3 characters each, so 39 in all; dropping one
        // character makes the code undecodable, and it comes back as "".
        Assert.Equal(3 * 13, s.Length);
        Assert.Equal("pass word 123", Program.PRINOZODecodePwd(s));
        Assert.Equal("", Program.PRINOZODecodePwd(s.Substring(1)));
    }

    [Fact]
    public void ParsersAcceptTheirFormsAndRejectJunk()
    {
        // Values are trimmed and compared without case; only "1", "on" and "true" count as true,
        // so "yes" is false.
        foreach (string s in new[] { "1", "on", "On", "ON", "true", "True", "TRUE", " true " })
            Assert.True(Program.MyBooleanParse(s), s);
        foreach (string s in new[] { "", "0", "off", "False", "yes" })
            Assert.False(Program.MyBooleanParse(s), s);
        Assert.Equal(12, Program.MyIntParse(" 12 "));
        // Decimals are cut toward zero (-4.7 gives -4), while text that is not a number, or empty
        // text, gives 0.
        Assert.Equal(-4, Program.MyIntParse("-4.7"));
        Assert.Equal(0, Program.MyIntParse("1a"));
        Assert.Equal(0, Program.MyIntParse(""));
    }
}
