/*
 * Drives each control's own properties panel the way a user would, through RoundTrip. A control is
 * placed from the toolbox or opened from a hand-written design. One setting is left invalid first,
 * so Refused can check that the save fails and that the control carries its exact tooltip message.
 * Valid values are then set and the canvas drawing is checked. Reload saves, reopens and replaces
 * rt.Control with the loaded control, so every later check reads rt.Control anew. Several tests
 * also read the panel back to show it is refilled from the loaded control.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Designer.EventDriven.UserControls;
using Designer.UserControls;
using Xunit;

namespace Designer.Tests
{
    // Each control's own settings, changed in its properties panel: drawn on the canvas, refused while invalid,
    // saved and found again when the design is opened. The common controls.
    public class CommonPropsTests
    {
        /// <summary>
        /// The clock is refused while it has no face file. Once the PNG from Files is picked, it
        /// becomes the background, and its 40x30 size shows the picked file was read.
        /// </summary>
        [Fact]
        public void AnalogClock_FaceAndHands()
        {
            using (var rt = new RoundTrip("controlAnalogClock"))
            {
                // Nothing has been set yet, so the save fails on the face file alone. The mark,
                // leading space included, must equal the tooltip text exactly.
                rt.Refused(" The background image file is not valid!");
                rt.Click("buttonFace_Click", rt.Files.Png);
                Assert.Equal(new Size(40, 30), rt.Control.BackgroundImage.Size);
                // PickColor is what the colour dialog answers with, so it is set before pressing
                // the button that opens the dialog.
                rt.Host.PickColor = Color.Red;
                rt.Click("buttonMinHandColor_Click");
                rt.Set("numericUpDownMinWidth", 4);
                rt.Set("numericUpDownMinLength", 90);
                // Shows draws the control into a bitmap and scans every pixel for an exact ARGB
                // match. Here red is expected from the 4-wide, 90-long minute hand just set.
                Assert.True(RoundTrip.Shows(rt.Control, Color.Red));
                rt.Set("numericUpDownHrLength", 30);
                // A negative offset checks that the value survives saving with its sign.
                rt.Set("numericUpDownOffset", -90);
                rt.Reload();
                // Cast after the reload, because rt.Control is now the control loaded from the
                // file.
                var clock = (AnalogClockControl)rt.Control;
                Assert.Equal(rt.Files.Png, clock.FaceFilename);
                // Colours are compared through ToArgb because Color equality also compares whether
                // a colour is named, and a colour read back from the file need not be the named
                // Red.
                Assert.Equal(new[] { Color.Red.ToArgb(), 90, 4, 30, -90 }, new[] { clock.MinHandColor.ToArgb(), clock.MinHandLength, clock.MinHandWidth, clock.HrHandLength, clock.Offset });
                // The reloaded control's panel shows -90, so the panel is filled from the control
                // and not left at its defaults.
                Assert.Equal(-90, rt.Get<NumericUpDown>("numericUpDownOffset").Value);
            }
        }

        /// <summary>
        /// No refusal in this test: only the text size, the 24-hour flag and the offset are
        /// checked, on the live control and after the reload.
        /// </summary>
        [Fact]
        public void DigitalClock_TextAnd24Hours()
        {
            using (var rt = new RoundTrip("controlDigitalClock"))
            {
                // TextSize sets the size field inside the panel's nested text descriptor, and the
                // control's font follows it at once.
                rt.TextSize(30);
                rt.Check("checkBox24h");
                rt.Set("numericUpDownOffset", 60);
                Assert.Equal(30, rt.Control.Font.Size);
                // With 24 hours checked, the shown time is two digits, a colon and two digits,
                // with nothing after it.
                Assert.Matches(@"^\d\d:\d\d$", rt.Control.Text);
                rt.Reload();
                var clock = (DigitalClockControl)rt.Control;
                Assert.True(clock.Use24h);
                Assert.Equal(60, clock.Offset);
                Assert.Equal(30, clock.Font.Size);
                Assert.True(rt.Get<CheckBox>("checkBox24h").Checked);
            }
        }

        /// <summary>
        /// The image control is refused without a file. The picked PNG's path is saved as
        /// ImageFilePath and drawn as a 40x30 background both before and after the reload.
        /// </summary>
        [Fact]
        public void Image_File()
        {
            using (var rt = new RoundTrip("controlImage"))
            {
                rt.Refused(" The image file is not valid!");
                rt.Click("buttonSelectImage_Click", rt.Files.Png);
                Assert.Equal(new Size(40, 30), rt.Control.BackgroundImage.Size);
                rt.Reload();
                Assert.Equal(rt.Files.Png, ((ImageControl)rt.Control).ImageFilePath);
                // The reloaded control opens the saved path again, so its background is the same
                // 40x30 picture.
                Assert.Equal(new Size(40, 30), rt.Control.BackgroundImage.Size);
            }
        }

        /// <summary>
        /// An empty marquee text is refused. The text, the size set through TextSize and the cycle
        /// value are then kept through the reload.
        /// </summary>
        [Fact]
        public void Marquee_TextAndSpeed()
        {
            using (var rt = new RoundTrip("controlMarquee"))
            {
                // The text is emptied first, so the refusal comes from the text and not from some
                // other default.
                rt.Set("textBoxText", "");
                rt.Refused("Text to be Marquee is not properly Set");
                rt.Set("textBoxText", "Doors open at nine");
                rt.TextSize(24);
                rt.Set("numericUpDownCycle", 50);
                Assert.Equal(24, rt.Control.Font.Size);
                rt.Reload();
                var marquee = (MarqueeControl)rt.Control;
                Assert.Equal("Doors open at nine", marquee.Text);
                Assert.Equal(50, marquee.Cycle);
                // The font size set through TextSize is also held in MTextParameters after the
                // reload.
                Assert.Equal(24, marquee.MTextParameters.Size);
                Assert.Equal("Doors open at nine", rt.Get<TextBox>("textBoxText").Text);
            }
        }

        /// <summary>
        /// Covers the table's background file, border colour, border flag, grid size, text size and
        /// one edited cell, checked on the live control and after the reload.
        /// </summary>
        [Fact]
        public void Table_BordersRowsColumnsAndCells()
        {
            using (var rt = new RoundTrip("controlTable"))
            {
                rt.Refused(" The background image file is not valid!");
                rt.Click("buttonBackground_Click", rt.Files.Png);
                // No PickColor is set in this test, so the border colour is the host's default
                // answer. After the reload the expected value is read the same way, from the
                // reopened host.
                rt.Click("buttonBorderColor_Click");
                // Unchecking borders sets the live grid's CellBorderStyle to None, and it is saved
                // as MShowBorders false.
                rt.Check("checkBoxShowBorders", false);
                rt.Set("numericUpDownColumns", 3);
                rt.Set("numericUpDownRows", 2);
                rt.TextSize(20);
                var cells = rt.Get<DataGridView>("dataGridViewCells");
                // The indexer is [column, row]: column 2 of row 1 is the last cell of the 3x2
                // table. Setting Value in code does not end an edit, so the CellEndEdit handler is
                // called directly to copy the cell into the control.
                cells[2, 1].Value = "9.50";
                DesignerHost.Click(rt.Props, "dataGridViewCells_CellEndEdit", new DataGridViewCellEventArgs(2, 1));
                var table = (TableControl)rt.Control;
                // The live control already has the new size, cell value and border style before
                // any save. Object arrays are compared one boxed value at a time.
                Assert.Equal(new object[] { 3, 2, "9.50", DataGridViewCellBorderStyle.None }, new object[] { table.ColumnCount, table.RowCount, table[2, 1].Value, table.CellBorderStyle });
                Assert.Equal(20, table.DefaultCellStyle.Font.Size);
                rt.Reload();
                // Re-cast because Reload replaced rt.Control. The old table reference belongs to
                // the closed host.
                table = (TableControl)rt.Control;
                Assert.Equal(new object[] { 3, 2, "9.50", false, rt.Files.Png }, new object[] { table.ColumnCount, table.RowCount, table[2, 1].Value, table.MShowBorders, table.BackgroundFile });
                Assert.Equal(rt.Host.PickColor.ToArgb(), table.GridColor.ToArgb());
                Assert.Equal(20, table.DefaultCellStyle.Font.Size);
                // The panel's grid is refilled from the loaded table, so the edited cell shows
                // again.
                Assert.Equal("9.50", rt.Get<DataGridView>("dataGridViewCells")[2, 1].Value);
            }
        }

        /// <summary>
        /// An empty text is refused. The text and its 40-point size are then kept on the canvas and
        /// through the reload.
        /// </summary>
        [Fact]
        public void Text_Text()
        {
            using (var rt = new RoundTrip("controlText"))
            {
                rt.Set("textBoxText", "");
                rt.Refused("Text to be displayed is not properly Set");
                rt.Set("textBoxText", "Welcome");
                rt.TextSize(40);
                Assert.Equal(40, rt.Control.Font.Size);
                rt.Reload();
                Assert.Equal("Welcome", rt.Control.Text);
                Assert.Equal(40, rt.Control.Font.Size);
            }
        }

        /// <summary>
        /// One image is refused as too few, while two pass. The same PNG is added twice, and both
        /// entries are kept in FileNames.
        /// </summary>
        [Fact]
        public void SlideShow_ImagesAndInterval()
        {
            using (var rt = new RoundTrip("controlSlides"))
            {
                // The first added image is shown at once as the background, even while the save is
                // still refused.
                rt.Click("buttonAdd_Click", rt.Files.Png);
                rt.Refused("SlideShow doesn't have enough images!");
                Assert.Equal(new Size(40, 30), rt.Control.BackgroundImage.Size);
                rt.Click("buttonAdd_Click", rt.Files.Png);
                rt.Set("numericUpDownInterval", 7);
                rt.Reload();
                var show = (SlideShowControl)rt.Control;
                Assert.Equal(new[] { rt.Files.Png, rt.Files.Png }, show.FileNames);
                Assert.Equal(7, show.Interval);
                Assert.Equal(new Size(40, 30), show.BackgroundImage.Size);
                // Selecting the first entry and pressing Remove acts on the reloaded control
                // straight away, without a save, and leaves one of the two files.
                rt.Get<ListBox>("listBoxFiles").SelectedIndex = 0;
                rt.Click("buttonRemove_Click");
                Assert.Single(show.FileNames);
            }
        }
    }

    // The views: bulletin board client, web view, RSS.
    public class ViewPropsTests
    {
        /// <summary>
        /// An empty client name is refused. A valid name becomes the control's Name and is shown
        /// again in the panel after the reload.
        /// </summary>
        [Fact]
        public void BBClient_Name()
        {
            using (var rt = new RoundTrip("checkBBoard"))
            {
                rt.Set("textBoxName", "");
                rt.Refused("Name of the Bulletin Board Client is not Valid.");
                rt.Set("textBoxName", "lobby");
                rt.Reload();
                Assert.Equal("lobby", rt.Control.Name);
                Assert.Equal("lobby", rt.Get<TextBox>("textBoxName").Text);
            }
        }

        [Fact]
        public void WebView_OneSiteOrSeveral()
        {
            using (var rt = new RoundTrip("controlWebView"))
            {
                // Text that is no URL is refused. The expected message ends in a newline, like the
                // joined messages in the calendar and media player tests.
                rt.Set("textBoxUrl", "no site");
                rt.Refused("Single site URL is invalid.Please specify a valid URL.\n");
                rt.Set("textBoxUrl", "http://127.0.0.1/board");
                rt.Check("checkBoxServerPush", false);
                rt.Set("numericUpDownUpdateInterval", 5);
                rt.Set("numericUpDownValidity", 3);
                rt.Reload();
                var web = (WebViewControl)rt.Control;
                Assert.Equal(new object[] { "http://127.0.0.1/board", false, 5, 3 }, new object[] { web.ServerURL, web.IsServerPush, web.UpdateIntervalMins, web.ValidityIntervalHours });

                // Switching to several sites: each grid row is a URL and a number. Calling
                // CellEndEdit on column 1 of row 1, the second row's number, makes the panel copy
                // the grid into the control, so both rows appear in SiteList.
                rt.Check("radioButtonMulti");
                var sites = rt.Get<DataGridView>("dataGridViewSites");
                sites.Rows.Add("http://127.0.0.1/a", "30");
                sites.Rows.Add("http://127.0.0.1/b", "45");
                DesignerHost.Click(rt.Props, "dataGridViewSites_CellEndEdit", new DataGridViewCellEventArgs(1, 1));
                rt.Reload();
                web = (WebViewControl)rt.Control;
                Assert.True(web.IsMultisite);
                // SiteList keeps the rows in order as key and value pairs, joined here as
                // key:value.
                Assert.Equal(new[] { "http://127.0.0.1/a:30", "http://127.0.0.1/b:45" }, web.SiteList.Select(s => s.Key + ":" + s.Value));
                // The grid is refilled on opening: column 0 of row 1 holds the second site's URL.
                Assert.Equal("http://127.0.0.1/b", rt.Get<DataGridView>("dataGridViewSites")[0, 1].Value);
            }
        }

        /// <summary>
        /// The default feed URL is refused before any field is set. The URL and the update interval
        /// are then kept through the reload.
        /// </summary>
        [Fact]
        public void RSS_FeedAndUpdate()
        {
            using (var rt = new RoundTrip("controlRSSClient"))
            {
                rt.Refused("RSS feed URL is invalid.Please specify a valid URL.\n");
                rt.Set("textBoxUrl", "http://127.0.0.1/news.rss");
                rt.Set("numericUpDownUpdateInterval", 30);
                rt.Reload();
                var rss = (RSSControl)rt.Control;
                Assert.Equal("http://127.0.0.1/news.rss", rss.ServerUrl);
                Assert.Equal(30, rss.UpdateIntervalMins);
            }
        }
    }

    // The media players.
    public class MediaPropsTests
    {
        [Fact]
        public void NetworkPlayer_ShareCredentialsAndMedia()
        {
            using (var rt = new RoundTrip("controlLocalNetwork"))
            {
                // Server, share and user are set, and a PNG is given as default media. Without a
                // password the save is still refused, and the tooltip holds only the password
                // message.
                rt.Set("textBoxServerUrl", "127.0.0.1");
                rt.Set("textBoxShareName", "media");
                rt.Set("textBoxUserName", "player");
                rt.Click("buttonDefaultMedia_Click", rt.Files.Png);
                Assert.Equal(new Size(40, 30), rt.Control.BackgroundImage.Size);
                rt.Refused("Please specify a valid UserPassword.\n");
                rt.Set("textBoxPassword", "secret");
                rt.Set("numericUpDownPlayInterval", 20);
                rt.Set("numericUpDownTransitionInterval", 800);
                rt.Set("numericUpDownVolume", 70);
                rt.Reload();
                var player = (NetworkPlayerControl)rt.Control;
                // IsImagePlayer is true here because the videos radio has not been checked yet.
                Assert.Equal(new object[] { "127.0.0.1", "media", "player", "secret", rt.Files.Png, true, 20, 800, 70 },
                    new object[] { player.ServerUrl, player.ShareName, player.UserName, player.UserPassword, player.DefaultMediaFile, player.IsImagePlayer, player.PlayIntervalSecs, player.TransitionInterval, player.SoundVolume });

                // Switching to videos makes the PNG default media invalid. The save is refused
                // until a video is given, and the background then becomes a 32x24 frame of the
                // clip made by Video.
                rt.Check("radioButtonVideos");
                rt.Refused("Default media should be a Video File.\n");
                rt.Click("buttonDefaultMedia_Click", rt.Video());
                // player is still rt.Control, since there has been no reload since it was cast.
                Assert.Equal(new Size(32, 24), player.BackgroundImage.Size);
                rt.Reload();
                // After the reload, both the video mode and its radio button are restored.
                Assert.False(((NetworkPlayerControl)rt.Control).IsImagePlayer);
                Assert.True(rt.Get<RadioButton>("radioButtonVideos").Checked);
            }
        }

        [Fact]
        public void VideoRelay_ServerFolderAndDefaultVideo()
        {
            using (var rt = new RoundTrip("controlVideoRelay"))
            {
                // 300 is beyond the 0-255 range of an IPv4 octet, so this address is refused even
                // though the folder and default video are valid.
                rt.Set("textBoxServerUrl", "300.1.2.3");
                rt.Set("textBoxFolderPath", rt.Files.Dir);
                rt.Click("buttonDefaultVideo_Click", rt.Video());
                Assert.Equal(new Size(32, 24), rt.Control.BackgroundImage.Size);
                rt.Refused("Server IPAddress is invaid.\n");
                rt.Set("textBoxServerUrl", "127.0.0.1");
                rt.Pick("comboBoxProtocol", "FTP");
                rt.Set("numericUpDownPort", 21);
                rt.Set("numericUpDownUpdateInterval", 5);
                rt.Set("numericUpDownValidity", 24);
                rt.Set("numericUpDownVolume", 10);
                rt.Reload();
                var relay = (VideoRelayControl)rt.Control;
                // The default video is expected at Files.Path("clip.mp4") because that is where
                // Video writes the clip.
                Assert.Equal(new object[] { "127.0.0.1", "FTP", 21, rt.Files.Dir, 5, 24, 10, rt.Files.Path("clip.mp4") },
                    new object[] { relay.ServerUrl, relay.Protocol, relay.PortNumber, relay.FolderPath, relay.UpdateIntervalMins, relay.ValidityHours, relay.SoundVolume, relay.DefaultVideoFile });
                Assert.Equal("FTP", rt.Get<ComboBox>("comboBoxProtocol").Text);
            }
        }

        /// <summary>
        /// The default server is refused. Then an HLS URL, volume, cycle and one added video are
        /// set and kept.
        /// </summary>
        [Fact]
        public void VideoStream_ServerAndVideos()
        {
            using (var rt = new RoundTrip("controlVideoStream"))
            {
                rt.Refused("Server IPAddress is invaid.\n");
                rt.Set("textBoxServerUrl", "http://127.0.0.1/live.m3u8");
                rt.Set("numericUpDownVolume", 20);
                rt.Set("numericUpDownMainCycle", 15);
                rt.Click("buttonAdd_Click", rt.Video());
                Assert.Equal(new Size(32, 24), rt.Control.BackgroundImage.Size);
                rt.Reload();
                var stream = (VideoStreamControl)rt.Control;
                // StreamType is never set in this test, yet HLS is what the control holds after
                // the reload with this URL.
                Assert.Equal(new object[] { "http://127.0.0.1/live.m3u8", "HLS", 20, 15 }, new object[] { stream.ServerUrl, stream.StreamType, stream.SoundVolume, stream.MainCycleMins });
                Assert.Equal(new[] { rt.Files.Path("clip.mp4") }, stream.FileNames);
                // The panel's file list is refilled with the single saved video.
                Assert.Equal(1, rt.Get<ListBox>("listBoxFiles").Items.Count);
            }
        }

        [Fact]
        public void CalendarPlayer_CalendarServerAndDefaultMedia()
        {
            // it has no toolbox button: it comes from a design
            using (var rt = new RoundTrip(f => "<CalendarPlayer x=\"1\" y=\"2\" width=\"100\" height=\"80\" z=\"0\" ServerUrl=\"calendar\" ServerPort=\"8282\"" +
                " UpdateInterval=\"5\" CalendarFileName=\"\" MediaType=\"none\" Volume=\"50\" />"))
            {
                // The hand-written design has a server that is not an IP address and an empty
                // calendar file. Both messages are joined in one tooltip, server first, each
                // ending in a newline.
                rt.Refused("Server IPAddress is invaid.\nCalendar file path is invalid.\n");
                rt.Set("textBoxServerUrl", "127.0.0.1");
                // The WAV file from Files is given as the calendar file, and its path is kept as
                // CalendarFileName.
                rt.Click("buttonCalendarFile_Click", rt.Files.Wav);
                rt.Set("numericUpDownPort", 9000);
                rt.Set("numericUpDownUpdateInterval", 15);
                rt.Set("numericUpDownVolume", 30);
                // The media type is picked before the default media button is pressed. The PNG
                // answer is then shown as a 40x30 background and saved with the image type.
                rt.Pick("comboBoxMediaType", "image");
                rt.Click("buttonDefaultMedia_Click", rt.Files.Png);
                Assert.Equal(new Size(40, 30), rt.Control.BackgroundImage.Size);
                rt.Reload();
                var calendar = (CalendarPlayerControl)rt.Control;
                Assert.Equal(new object[] { "127.0.0.1", rt.Files.Wav, 9000, 15, 30, CalendarPlayerControl.MediaType.image, rt.Files.Png },
                    new object[] { calendar.ServerUrl, calendar.CalendarFileName, calendar.ServerPort, calendar.UpdateIntervalMins, calendar.SoundVolume, calendar.DefaultMediaType, calendar.DefaultMediaFile });
                Assert.Equal(new Size(40, 30), calendar.BackgroundImage.Size);
            }
        }

        /// <summary>
        /// A new media player fails on both the server and the default video, in that order. Once
        /// both are given, the port, volume and video path are kept.
        /// </summary>
        [Fact]
        public void MediaPlayer_ServerAndDefaultVideo()
        {
            using (var rt = new RoundTrip("controlMediaClient"))
            {
                rt.Refused("Server IPAddress is invaid.\nDefault video file is invalid.\n");
                rt.Set("textBoxServerUrl", "127.0.0.1");
                rt.Set("numericUpDownPort", 8080);
                rt.Set("numericUpDownVolume", 35);
                rt.Click("buttonDefaultVideo_Click", rt.Video());
                Assert.Equal(new Size(32, 24), rt.Control.BackgroundImage.Size);
                rt.Reload();
                var player = (MediaPlayerControl)rt.Control;
                Assert.Equal(new object[] { "127.0.0.1", 8080, 35, rt.Files.Path("clip.mp4") }, new object[] { player.ServerUrl, player.ServerPort, player.SoundVolume, player.DefaultVideoFile });
                Assert.Equal(new Size(32, 24), player.BackgroundImage.Size);
            }
        }

        /// <summary>
        /// A host name is refused as a camera address, while a dotted IPv4 address passes.
        /// </summary>
        [Fact]
        public void VideoIPCam_Camera()
        {
            using (var rt = new RoundTrip("controlVideoIPCamera"))
            {
                rt.Set("textBoxServerUrl", "camera.local");
                rt.Refused("Camera IPAddress is invaid.\n");
                rt.Set("textBoxServerUrl", "127.0.0.1");
                rt.Set("numericUpDownPort", 8554);
                rt.Set("numericUpDownVolume", 0);
                rt.Reload();
                var camera = (VideoIPCamControl)rt.Control;
                // The values are compared as strings, so the check holds whatever numeric types
                // ServerPort and SoundVolume have. A volume of 0 is kept as 0.
                Assert.Equal(new[] { "127.0.0.1", "8554", "0" }, new[] { camera.ServerUrl, camera.ServerPort.ToString(), camera.SoundVolume.ToString() });
            }
        }

        /// <summary>
        /// A local video player with no file is refused. One added video, its 32x24 frame and the
        /// volume are kept through the reload.
        /// </summary>
        [Fact]
        public void VideoLocal_Videos()
        {
            using (var rt = new RoundTrip("controlVideoLocal"))
            {
                rt.Refused("At least one video file needs to be defined.\n");
                rt.Click("buttonAdd_Click", rt.Video());
                Assert.Equal(new Size(32, 24), rt.Control.BackgroundImage.Size);
                rt.Set("numericUpDownVolume", 40);
                rt.Reload();
                var local = (VideoLocalControl)rt.Control;
                Assert.Equal(new[] { rt.Files.Path("clip.mp4") }, local.FileNames);
                Assert.Equal(40, local.SoundVolume);
                Assert.Equal(new Size(32, 24), local.BackgroundImage.Size);
            }
        }
    }

    // The weather controls (the weather tile's panel is the first commit's).
    public class WeatherPropsTests
    {
        [Fact]
        public void WeatherBox_PlaceUnitsColoursAndIntervals()
        {
            using (var rt = new RoundTrip("controlWeatherBox"))
            {
                // As placed, the box already has a 200x106 minimum size and a background image,
                // before any setting is made.
                Assert.Equal(new Size(200, 106), rt.Control.MinimumSize);
                Assert.NotNull(rt.Control.BackgroundImage);
                // Emptying the city alone brings the refusal.
                rt.Set("textBoxCity", "");
                rt.Refused("Please specify a valid City Name.\n");
                rt.Set("textBoxCity", "Lyon");
                rt.Set("textBoxCountry", "fr");
                rt.Pick("comboBoxIconSet", "nova");
                // Checking imperial is saved as Metric false.
                rt.Check("radioButtonImperial");
                rt.Click("buttonTailColor_Click");
                rt.Set("numericUpDownAlpha", 55);
                rt.Check("checkBoxShowLocation");
                rt.Set("numericUpDownRefreshCycle", 6);
                rt.Set("numericUpDownValidityInterval", 24);
                rt.Reload();
                var box = (WeatherBoxControl)rt.Control;
                // ShowUpdateTime is never touched and is expected false after the reload. The tail
                // colour is the host's default PickColor answer.
                Assert.Equal(new object[] { "Lyon", "fr", "nova", false, 55, true, false, 6, 24, rt.Host.PickColor.ToArgb() },
                    new object[] { box.City, box.Country, box.IconSet, box.Metric, box.TailAlpha, box.ShowLocation, box.ShowUpdateTime, box.UpdateInterval, box.ValidityInterval, box.TailColor.ToArgb() });
                Assert.True(rt.Get<RadioButton>("radioButtonImperial").Checked);
            }
        }

        [Fact]
        public void WeatherMsn_LocationAndBackground()
        {
            using (var rt = new RoundTrip("controlWeatherMsn"))
            {
                // An empty location code alone brings the refusal.
                rt.Set("textBoxLocationCode", "");
                rt.Refused("Please specify a valid Location.\n");
                rt.Set("textBoxLocationCode", "wc:JAXX0085");
                rt.Set("textBoxLocationString", "Tokyo");
                rt.Set("textBoxCulture", "ja");
                rt.Pick("comboBoxDegreeType", "F");
                rt.Click("buttonTextColor_Click");
                rt.Set("numericUpDownUpdateInterval", 6);
                rt.Set("numericUpDownValidityInterval", 24);
                // FileName is set before the box is checked, because checking it opens the file
                // dialog and the background becomes that PNG at once.
                rt.Host.FileName = rt.Files.Png;
                rt.Check("checkBoxUseBackground");
                Assert.Equal(new Size(40, 30), rt.Control.BackgroundImage.Size);
                rt.Reload();
                var msn = (WeatherMsnControl)rt.Control;
                Assert.Equal(new object[] { "wc:JAXX0085", "Tokyo", "ja", "F", 6, 24, true, rt.Files.Png, rt.Host.PickColor.ToArgb() },
                    new object[] { msn.LocationCode, msn.LocationString, msn.TwoLettersLocale, msn.DegreeType, msn.UpdateInterval, msn.ValidityInterval, msn.UseBackground, msn.BackgroundFileName, msn.TextColor.ToArgb() });
                Assert.Equal(new Size(40, 30), msn.BackgroundImage.Size);
                // msn is rt.Control after the reload, so unchecking the box turns UseBackground
                // off on it at once, without a save.
                rt.Check("checkBoxUseBackground", false);
                Assert.False(msn.UseBackground);
            }
        }
    }

    // The event text (the other event controls' panels are the first commit's).
    public class EventPropsTests
    {
        [Fact]
        public void EventText_EventTextAndRolling()
        {
            using (var rt = new RoundTrip("controlEventText"))
            {
                // The event name lives in the panel's nested InfoEventControl rather than in a
                // text box, so it is set through EventName.
                var eventDef = rt.Get<InfoEventControl>("eventDefControl");
                eventDef.EventName = "";
                rt.Refused("Event Name cannot be empty.");
                eventDef.EventName = "headline";
                rt.Set("textBoxText", "Breaking");
                rt.TextSize(28);
                rt.Pick("comboBoxRolling", "rollup");
                rt.Set("numericUpDownRows", 3);
                Assert.Equal(28, rt.Control.Font.Size);
                rt.Reload();
                var text = (EventTextControl)rt.Control;
                // 28f is a float because the array compares boxed values, and a boxed int never
                // equals the float Font.Size. The name set on the panel is saved as
                // EventDef.DynaName.
                Assert.Equal(new object[] { "headline", "Breaking", EventTextControl.ERollingType.rollup, 3, 28f },
                    new object[] { text.EventDef.DynaName, text.Text, text.Rollup, text.NbOfRows, text.Font.Size });
                // The panel's nested event control shows the saved name again after the reload.
                Assert.Equal("headline", rt.Get<InfoEventControl>("eventDefControl").EventName);
            }
        }
    }
}
