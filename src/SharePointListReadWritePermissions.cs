/*
 * Lets a user pick a SharePoint site collection, then a site, then a list, load that list's
 * item-level read and write settings into two radio groups, and write a new choice back. Each
 * selection handler clears and refills the next box down, so data moves from the combo box to the
 * sites box, the lists box, the radio buttons and finally the button. The boxes hold the
 * SharePoint objects themselves. The later handlers cast the selected items back and reopen the
 * site, web and list by ID inside RunWithElevatedPrivileges before reading or writing. The set
 * button stays disabled until a list's current settings have loaded, and turns off again whenever
 * a higher box changes.
 */
using System;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Administration;
using System.Windows.Forms;


namespace SharePointListSecurity
{
    public partial class SharePointListReadWritePermissions : Form
    {
        /// <summary>
        /// Initializes All Instances
        /// </summary>
        public SharePointListReadWritePermissions()
        {
            //Initialize components
            InitializeComponent();
            // PopulateSiteCollections selects index 0 at its end, which raises the combo box
            // handler and fills the sites box during construction, before the footer is set.
            PopulateSiteCollections();
            SetFooter();
        }

        /// <summary>
        /// SetFooter
        /// </summary>
        private void SetFooter()
        {
            // The designer gives the footer an empty text, so this assignment is what fills it.
            lblFooter.Text = "Code designed and developed by Jordan Sample, http://devnotes.example";
        }
        /// <summary>
        /// Initial Method to Populate Site Collection
        /// </summary>
        private void PopulateSiteCollections()
        {

            // Only SPException is caught here and in every handler below; other exception types
            // propagate out of the method.
            try
            {
                //Clear all items of combobox
                cbSiteCollections.Items.Clear();

                // The enumeration of web applications and site collections runs with the elevated
                // account's rights rather than the current user's.
                SPSecurity.RunWithElevatedPrivileges(delegate()
                {
                    foreach (SPWebApplication spWebApp in SPWebService.ContentService.WebApplications)
                    {
                        // Each web application has its own try, so an SPException while
                        // enumerating one shows a message and the loop moves on to the next web
                        // application.
                        try
                        {
                            foreach (SPSite site in spWebApp.Sites)
                            {
                                // The try/finally disposes the enumerated site whether or not
                                // adding its copy succeeds; a failed add shows a message and
                                // enumeration continues with the next site.
                                try
                                {
                                    try
                                    {
                                        // The loop's own object is disposed below, so the combo box
                                        // holds one opened by ID.
                                        cbSiteCollections.Items.Add(new SPSite(site.ID));

                                    }
                                    catch (SPException ex)
                                    {
                                        MessageBox.Show(ex.Message);
                                    }
                                }
                                finally
                                {
                                    site.Dispose();
                                }
                            }
                        }
                        catch (SPException ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }

                // Selecting the first entry raises cbSiteCollections_SelectedIndexChanged, which
                // loads that collection's sites at once.
                cbSiteCollections.SelectedIndex = 0;
                });
            }
            catch (SPException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// OnSelect of Site Collection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbSiteCollections_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                //Dispose the webs of the previous site collection, then clear all items of List box
                foreach (SPWeb oldWeb in lstBoxSites.Items)
                {
                    // Each web taken from AllWebs is an open object held by the box, so it must be
                    // disposed before Clear drops the references; the form's Dispose releases
                    // those still held at close.
                    oldWeb.Dispose();
                }
                lstBoxSites.Items.Clear();
                lstBoxAllLists.Items.Clear();
                // The permissions button goes off because no list stays selected once the boxes
                // are cleared.
                EnableDisablePermissionsButton(false);

                // Every web in AllWebs is added as an open SPWeb; the selected item is cast to
                // SPSite, so the combo box must hold only SPSite objects.
                SPSecurity.RunWithElevatedPrivileges(delegate()
               {
                   try
                   {
                       //Get Selected item of combo box and typecast in SPSite
                       SPSite selectedSite = (SPSite)cbSiteCollections.SelectedItem;

                       //For Each webs in SPSite
                       foreach (SPWeb web in selectedSite.AllWebs)
                       {
                           //Add Webs to list
                           lstBoxSites.Items.Add(web);
                       }
                   }
                   catch (SPException ex)
                   {
                       MessageBox.Show(ex.Message);
                   }
               });
            }      
            catch (SPException ex)
            {
                MessageBox.Show(ex.Message);
            } 
        }

        /// <summary>
        /// OnSelect of Site
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstBoxSites_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                //Clear Item in the list box
                lstBoxAllLists.Items.Clear();

                EnableDisablePermissionsButton(false);

                // The lists come straight from the web object held in the sites box; only the
                // lists box is refilled, and the button stays off until a list is picked.
                SPSecurity.RunWithElevatedPrivileges(delegate()
                {
                    try
                    {
                        //Get Selected item of list box and typecast in SPWeb
                        SPWeb web = (SPWeb)lstBoxSites.SelectedItem;
                        // Clearing the box raises this handler with no web selected.
                        if (web == null)
                        {
                            return;
                        }

                        //For Each Lists in SPWeb
                        foreach (SPList list in web.Lists)
                        {
                            //Add Lists to list box
                            lstBoxAllLists.Items.Add(list);
                        }
                    }
                    catch (SPException ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                });
            }
            catch (SPException ex)
            {
                MessageBox.Show(ex.Message);
            } 
        }

        /// <summary>
        /// OnClick of button to Set permissions
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetListPermissions_Click(object sender, EventArgs e)
        {
            try
            {
                // The site, web and list come from the boxes and are reopened by ID from a new
                // SPSite; the using blocks dispose those copies when the click finishes.
                SPSecurity.RunWithElevatedPrivileges(delegate()
               {
                   //Selected Site Collecton
                   SPSite site = (SPSite)cbSiteCollections.SelectedItem;
                   //Selected Web
                   SPWeb web = (SPWeb)lstBoxSites.SelectedItem;
                   //Selected List
                   SPList list = (SPList)lstBoxAllLists.SelectedItem;

                   using (SPSite elevatedSite = new SPSite(site.ID))
                   {
                       using (SPWeb elevatedWeb = elevatedSite.OpenWeb(web.ID))
                       {
                           SPList setPermissionList = elevatedWeb.Lists[list.ID];
                           // AllowUnsafeUpdates is turned on for the reopened web before Update
                           // and set back to false once the choice has been handled.
                           elevatedWeb.AllowUnsafeUpdates = true;

                           // Each group needs one checked radio button, or a message shows and
                           // nothing is written; a group can have none checked until some list's
                           // settings have loaded a button into it.
                           if (!(rbReadEveryone.Checked || rbReadOnlyAuthor.Checked))
                           {
                               MessageBox.Show("Please select any one Read security criteria for the list");
                           }
                           else if (!(rbWriteEveryone.Checked || rbWriteOnlyAuthors.Checked || rbCannotModify.Checked))
                           {
                               MessageBox.Show("Please select any one Write security criteria for the list");
                           }
                           else
                           {

                               // Read "all users" writes ReadSecurity 1 and "only their own items"
                               // writes 2; for write, "all items" writes 1, "only their own"
                               // writes 2 and "cannot modify" writes 4. For example, read own plus
                               // write own sets ReadSecurity 2 and WriteSecurity 2 before Update.
                               if (rbReadEveryone.Checked == true)
                               {
                                   setPermissionList.ReadSecurity = 1;

                                   if (rbWriteEveryone.Checked == true)
                                   {
                                       setPermissionList.WriteSecurity = 1;
                                   }
                                   else if (rbWriteOnlyAuthors.Checked == true)
                                   {
                                       setPermissionList.WriteSecurity = 2;
                                   }
                                   else if (rbCannotModify.Checked == true)
                                   {
                                       setPermissionList.WriteSecurity = 4;
                                   }

                                   // Update saves both properties to the list in one call; the
                                   // success message shows only after it returns without an
                                   // exception.
                                   setPermissionList.Update();
                                   MessageBox.Show("List Read/Write permissions have been set successfully");
                               }
                               else if (rbReadOnlyAuthor.Checked == true)
                               {
                                   setPermissionList.ReadSecurity = 2;

                                   if (rbWriteEveryone.Checked == true)
                                   {
                                       setPermissionList.WriteSecurity = 1;
                                   }
                                   else if (rbWriteOnlyAuthors.Checked == true)
                                   {
                                       setPermissionList.WriteSecurity = 2;
                                   }
                                   else if (rbCannotModify.Checked == true)
                                   {
                                       setPermissionList.WriteSecurity = 4;
                                   }

                                   setPermissionList.Update();
                                   MessageBox.Show("List Read/Write permissions have been set successfully");
                               }

                           }
                           elevatedWeb.AllowUnsafeUpdates = false;
                       }
                   }
               });
            }
            catch (SPException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }



        /// <summary>
        /// OnSelect of List
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstBoxAllLists_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The handler reads the stored settings of the chosen list and checks the matching
                // radio buttons, so the groups show the list's current values before any change.
                SPSecurity.RunWithElevatedPrivileges(delegate()
         {


             //Selected Site Collecton
             SPSite site = (SPSite)cbSiteCollections.SelectedItem;
             //Selected Web
             SPWeb web = (SPWeb)lstBoxSites.SelectedItem;
             //Selected List
             SPList list = (SPList)lstBoxAllLists.SelectedItem;
             // Clearing the box raises this handler with no list selected.
             if (list == null)
             {
                 return;
             }

             // The site and web are the current selections of the higher boxes, which are the
             // parents of the chosen list because any higher selection clears this box.
             using (SPSite elevatedSite = new SPSite(site.ID))
             {
                 using (SPWeb elevatedWeb = elevatedSite.OpenWeb(web.ID))
                 {
                     SPList elevatedList = elevatedWeb.Lists[list.ID];

                     int ReadPermission = elevatedList.ReadSecurity;

                     // Any read value other than 1 checks the "only their own" button, as 2 does;
                     // checking one radio button clears the other in the same group box.
                     if (ReadPermission == 1)
                     {
                         rbReadEveryone.Checked = true;

                     }
                     else
                     {
                         rbReadOnlyAuthor.Checked = true;
                     }

                     int WritePermission = elevatedList.WriteSecurity;

                     // Write values other than 1, 2 or 4 check no button, leaving the write group
                     // as it was from the previous list; a value of 3, for instance, keeps the
                     // earlier choice.
                     if (WritePermission == 1)
                     {
                         rbWriteEveryone.Checked = true;
                     }
                     else if (WritePermission == 2)
                     {
                         rbWriteOnlyAuthors.Checked = true;
                     }
                     else if (WritePermission == 4)
                     {
                         rbCannotModify.Checked = true;
                     }
                 }
             }
         });
                // The button is enabled only after the current settings of a selected list have
                // loaded. An SPException skips this line.
                EnableDisablePermissionsButton(lstBoxAllLists.SelectedItem != null);
            }
            catch (SPException ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// The one place that switches the set button; it is called with false on any higher
        /// selection change and with the list selection state after settings load.
        /// </summary>
        private void EnableDisablePermissionsButton(bool IsEnabled)
        {
            btnSetListPermissions.Enabled = IsEnabled;
        }

    }

}
