/*
 * Drives the permissions form against a private copy of the farm file and checks what its controls
 * show, what it saves and which message boxes it raises. Each test instance copies farm.xml to a
 * temporary file, points SHAREPOINT_FARM at it so every load and save in the SharePoint classes
 * goes to that copy, then shows a fresh form. Tests act like a user by setting SelectedIndex,
 * Checked or clicking, which runs the form's handlers at once. Results are read back from the
 * controls, from the file reloaded from disk, and from the messages list that the timer fills.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace SharePointListSecurity.Tests
{
    // One class: the farm file is named by an environment variable, which is per process.
    public class SharePointListReadWritePermissionsTests : IDisposable
    {
        private readonly string farmPath = Path.GetTempFileName();
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks through the thread's message loop, which a modal message box
        /// keeps pumping, so each tick can close an open box and let the blocked call return.
        /// </summary>
        private readonly Timer messageBoxCloser = new Timer { Interval = 100 };
        private readonly SharePointListReadWritePermissions form;

        public SharePointListReadWritePermissionsTests()
        {
            // Overwrite must be true because Path.GetTempFileName has already created an empty
            // file at farmPath.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "farm.xml"), farmPath, true);
            // Set before the form is built, because Farm.FilePath reads the variable on every load
            // and save, so the form's first reads already use the copy.
            Environment.SetEnvironmentVariable("SHAREPOINT_FARM", farmPath);
            messageBoxCloser.Tick += CloseMessageBoxes;
            messageBoxCloser.Start();
            form = new SharePointListReadWritePermissions();
            form.Show();
        }

        public void Dispose()
        {
            messageBoxCloser.Dispose();
            form.Close();
            form.Dispose();
            // The variable still names this deleted path until the next test's constructor sets it
            // again.
            File.Delete(farmPath);
        }

        // Keeps the text of each open message box and closes it, as a user clicking OK.
        private void CloseMessageBoxes(object sender, EventArgs e)
        {
            // Matched by type name because that form type is not public; ToList copies the matches
            // first, since closing a form removes it from Application.OpenForms while it is being
            // enumerated.
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                // Takes the body text from the private field when present, else falls back to the
                // window's caption.
                messages.Add(text == null ? box.Text : (string)text.GetValue(box));
                box.Close();
            }
        }

        private T Control<T>(string name) where T : Control
        {
            // Searches nested containers too; Single fails the test if the name matches no control
            // or more than one.
            return (T)form.Controls.Find(name, true).Single();
        }

        private static string[] Texts(IEnumerable items)
        {
            // ToString turns an SPSite or SPWeb item into its Url and an SPList item into its
            // Title.
            return items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        private XDocument Farm()
        {
            // Reads the file afresh each call, so asserts see what the form last saved.
            return XDocument.Load(farmPath);
        }

        private XElement List(string title)
        {
            return Farm().Descendants("List").Single(l => (string)l.Attribute("Title") == title);
        }

        private void Select(string name, int index)
        {
            // Works for both ComboBox and ListBox; setting SelectedIndex raises the change event,
            // and -1 clears the selection.
            Control<ListControl>(name).SelectedIndex = index;
        }

        [Fact]
        public void Start_ListsEverySiteCollectionAndTheFirstOnesSites()
        {
            // Descendants keeps document order, so the combo box must list site collections in
            // file order.
            XElement[] sites = Farm().Descendants("Site").ToArray();
            Assert.Equal(sites.Select(s => (string)s.Attribute("Url")), Texts(Control<ComboBox>("cbSiteCollections").Items));
            Assert.Equal(0, Control<ComboBox>("cbSiteCollections").SelectedIndex);
            Assert.Equal(sites[0].Descendants("Web").Select(w => (string)w.Attribute("Url")), Texts(Control<ListBox>("lstBoxSites").Items));
            Assert.NotEmpty(Control<LinkLabel>("lblFooter").Text);
            Assert.False(Control<Button>("btnSetListPermissions").Enabled);
        }

        [Fact]
        public void PickingASiteCollection_ListsItsSitesAndClearsTheLists()
        {
            Select("lstBoxSites", 0);
            Select("lstBoxAllLists", 0);

            Select("cbSiteCollections", 2);

            Assert.Equal(new[] { "http://teams.example", "http://teams.example/sales" }, Texts(Control<ListBox>("lstBoxSites").Items));
            Assert.Empty(Texts(Control<ListBox>("lstBoxAllLists").Items));
            Assert.False(Control<Button>("btnSetListPermissions").Enabled);

            Select("cbSiteCollections", 0);

            Assert.Equal(new[] { "http://intranet.example", "http://intranet.example/hr", "http://intranet.example/it" }, Texts(Control<ListBox>("lstBoxSites").Items));
        }

        [Fact]
        public void PickingASite_ListsItsListsAndDisablesTheButton()
        {
            Select("lstBoxSites", 0);
            Select("lstBoxAllLists", 0);

            Select("lstBoxSites", 1);

            Assert.Equal(new[] { "Leave Requests", "Policies" }, Texts(Control<ListBox>("lstBoxAllLists").Items));
            Assert.False(Control<Button>("btnSetListPermissions").Enabled);

            Select("lstBoxSites", 0);

            Assert.Equal(new[] { "Shared Documents", "Announcements" }, Texts(Control<ListBox>("lstBoxAllLists").Items));
        }

        [Fact]
        public void ClearingTheSelection_ReadsNothingAndDisablesTheButton()
        {
            Select("lstBoxSites", 1);
            Select("lstBoxAllLists", 0);

            // Clearing the list and then the site must raise no message, which the empty messages
            // check confirms.
            Select("lstBoxAllLists", -1);
            Assert.False(Control<Button>("btnSetListPermissions").Enabled);

            Select("lstBoxSites", -1);
            Assert.Empty(Texts(Control<ListBox>("lstBoxAllLists").Items));
            Assert.Empty(messages);
        }

        [Theory]
        [InlineData(0, 1, "rbReadEveryone", "rbCannotModify")]
        [InlineData(1, 0, "rbReadOnlyAuthor", "rbWriteOnlyAuthors")]
        [InlineData(2, 0, "rbReadOnlyAuthor", "rbWriteEveryone")]
        public void PickingAList_ShowsItsSecurityAndEnablesTheButton(int site, int list, string read, string write)
        {
            Select("lstBoxSites", site);
            Select("lstBoxAllLists", list);

            Assert.True(Control<RadioButton>(read).Checked);
            Assert.True(Control<RadioButton>(write).Checked);
            Assert.True(Control<Button>("btnSetListPermissions").Enabled);
            Assert.Empty(messages);
        }

        [Fact]
        public void PickingAListTheFarmNoLongerHolds_ShowsTheErrorAndKeepsTheButtonDisabled()
        {
            Select("lstBoxSites", 1);
            XElement policies = List("Policies");
            XDocument farm = policies.Document;
            // Policies is removed from the file after the site's lists were shown, so its entry in
            // the list box is now stale.
            policies.Remove();
            farm.Save(farmPath);

            // Picking it should read the file again and fail the ID lookup, giving Farm.Find's
            // could-not-be-found message.
            Select("lstBoxAllLists", 1);

            Assert.Contains("could not be found", Assert.Single(messages));
            Assert.False(Control<Button>("btnSetListPermissions").Enabled);
        }

        /// <summary>
        /// The expected numbers trace the mapping: read everyone is 1 and read only author is 2;
        /// write everyone is 1, write only authors is 2, cannot modify is 4.
        /// </summary>
        [Theory]
        [InlineData(0, "rbReadEveryone", "rbCannotModify", 1, 4)]
        [InlineData(0, "rbReadOnlyAuthor", "rbWriteEveryone", 2, 1)]
        [InlineData(1, "rbReadOnlyAuthor", "rbWriteOnlyAuthors", 2, 2)]
        public void SetPermissions_WritesTheCheckedChoicesToTheList(int list, string read, string write, int readSecurity, int writeSecurity)
        {
            Select("lstBoxSites", 1);
            Select("lstBoxAllLists", list);
            Control<RadioButton>(read).Checked = true;
            Control<RadioButton>(write).Checked = true;

            Control<Button>("btnSetListPermissions").PerformClick();

            // Index 0 and 1 at the second site are Leave Requests and Policies, as the
            // site-picking test asserts.
            XElement saved = List(list == 0 ? "Leave Requests" : "Policies");
            Assert.Equal(readSecurity, (int)saved.Attribute("ReadSecurity"));
            Assert.Equal(writeSecurity, (int)saved.Attribute("WriteSecurity"));
            Assert.Equal("List Read/Write permissions have been set successfully", Assert.Single(messages));
        }

        [Fact]
        public void SetPermissions_WithNoWriteChoice_AsksForOneAndWritesNothing()
        {
            Select("lstBoxSites", 1);
            Select("lstBoxAllLists", 0);
            Control<RadioButton>("rbReadEveryone").Checked = true;
            foreach (string name in new[] { "rbWriteEveryone", "rbWriteOnlyAuthors", "rbCannotModify" })
            {
                // Unchecking all three leaves no write choice checked, the case the form must
                // refuse.
                Control<RadioButton>(name).Checked = false;
            }
            // Equal text after the click shows nothing was saved.
            string before = File.ReadAllText(farmPath);

            Control<Button>("btnSetListPermissions").PerformClick();

            Assert.Equal("Please select any one Write security criteria for the list", Assert.Single(messages));
            Assert.Equal(before, File.ReadAllText(farmPath));
        }
    }
}
