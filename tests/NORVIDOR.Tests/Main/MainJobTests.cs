/*
 * Tests of the main window's menu jobs, driven through a window object that xUnit builds once and
 * hands to each test. Each test passes a lambda to window.Run. Inside it, the tests write device
 * list XML files with MakeList, load them through Open, and then read or change the window's
 * private members by name through the helpers Devices, Tree, Node and Grid. Because every test in
 * MainJobTests shares one window, a test that changes a preference, a toggle or a lock puts it
 * back in a finally block, so the tests after it start from the same settings. ExitWindow and
 * ExitTests get a window of their own: their constructor callback edits the settings file before
 * start, and their test closes the program.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using RalreTra.Controller.IO;
using RalreTra.Controller.Classes;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using Telerik.WinControls.UI;
using Xunit;
using static NORVIDOR.Tests.Main.MainJobTests;

namespace NORVIDOR.Tests.Main
{
	/// <summary>
	/// The main window's jobs, each started from its menu item as a user starts it, on device lists and database
	/// files the tests make. The window is one for all tests (its start takes seconds); each test opens its own list.
	/// The lambdas given to Run capture nothing: they run in the program's domain.
	/// </summary>
	[CollectionDefinition("main window")]
	public class MainWindowCollection : ICollectionFixture<MainWindow> { }

	/// <summary>
	/// Putting the class in the "main window" collection makes xUnit give every test the single
	/// MainWindow of MainWindowCollection. It also keeps these tests from running in parallel with
	/// other tests of that collection, which matters because they all act on the same window.
	/// </summary>
	[Collection("main window")]
	public class MainJobTests
	{
		/// <summary>
		/// The shared fixture. Every test body goes through its Run and does not touch the window
		/// directly.
		/// </summary>
		readonly MainWindow window;

		public MainJobTests(MainWindow window)
		{
			this.window = window;
		}

		/// <summary>A device list file: devices 127.0.0.2.. (the first in "Halle\Linie 1"), categories Halle > Linie 1 and Lager.</summary>
		internal static string MakeList(string name, int devices, int first = 2)
		{
			var entries = new StringBuilder();
			for (int i = 0; i < devices; i++)
				entries.AppendFormat("<entry><ipaddr>127.0.0.{0}</ipaddr><switchname>SW{0}</switchname><macaddr>00:80:63:00:00:{0:X2}</macaddr><category>{1}</category></entry>",
					i + first, i == 0 ? @"Halle\Linie 1" : "");
			// Files land in the ListPath folder under Ui.Dir. Writing the same name again
			// overwrites the list, which is how the changed-on-disk test stands in for a second
			// writer.
			string file = Path.Combine(Ui.Dir, "ListPath", name);
			// The list declares two root categories, Halle (with Linie 1 below it) and Lager. That
			// is why the tests that add one root category and then save expect 3 category elements
			// at the root.
			File.WriteAllText(file, "<devicelist version=\"1.0\"><listname>" + name + "</listname><categories><category value=\"Halle\"><category value=\"Linie 1\" /></category>"
				+ "<category value=\"Lager\" /></categories>" + entries + "</devicelist>");
			// Returns the full path, which tests pass both to Open and to SavedAddresses or
			// XDocument.Load to read back what the program saved.
			return file;
		}

		/// <summary>Opens the list as a user does (menu, file dialog), not saving the one open before.</summary>
		internal static void Open(string file)
		{
			Ui.Reset();
			// With the change flag left set, opening would first ask whether to save the list the
			// previous test left open, as the new-list test shows for the New item.
			Ui.SetField("_gridHasChanges", false);
			// The file name has to be in place before the click, because the click is what brings
			// up the file dialog that takes it.
			Ui.NextFile = file;
			Ui.Click("openSwitchlistToolStripMenuItem");
			// The tests read Devices and the title straight after Open, so the load is given time
			// to settle before Open returns.
			Ui.Settle();
		}

		/// <summary>
		/// The grid's rows are bound to this list. Tests read it inside Ui.Get and change items
		/// (such as Check) inside Ui.Do.
		/// </summary>
		internal static BindingList<SwitchListViewModel> Devices => (BindingList<SwitchListViewModel>)Ui.Member("_switchListViewModels");
		internal static RadTreeView Tree => (RadTreeView)Ui.Member("treeViewCategory");
		/// <summary>
		/// Uses First, so an address that no row carries throws InvalidOperationException instead
		/// of returning null.
		/// </summary>
		internal static SwitchListViewModel Device(string address) => Devices.First(d => d.SwitchlistObject.IpAddress == address);
		/// <summary>
		/// Paths use a backslash between levels, as in "Halle\Linie 1". The delete test asserts
		/// null for a removed category, so a missing path yields null.
		/// </summary>
		internal static RadTreeNode Node(string path) => ((TreeViewHelper)Ui.Member("_treeViewHelper")).FindNode(Tree.Nodes, path);

		/// <summary>Opens the category tree's menu (which allows inline editing) and clicks the item.</summary>
		static void CategoryMenu(string item)
		{
			// The menu is shown on the tree at (5, 5) before the item is clicked. The Add and
			// Rename items then start an inline edit, which TypeName finishes.
			Ui.Do(() =>
			{
				((ContextMenuStrip)Ui.Member("contextMenuStripCategory")).Show(Tree, new System.Drawing.Point(5, 5));
				((ToolStripItem)Ui.Member(item)).PerformClick();
			});
		}

		/// <summary>Types the name into the category being edited and ends the edit.</summary>
		static void TypeName(string name)
		{
			// Reaches the tree's private edit box and edited node by field name. EndEdit(false)
			// ends the edit without cancelling it, so the typed text is committed as the name.
			Ui.Do(() =>
			{
				((TextBox)Ui.Field(Tree, "edit_text_box")).Text = name;
				((TreeNode)Ui.Field(Tree, "edit_node")).EndEdit(false);
			});
		}

		/// <summary>Drops the data on the node (null: the tree's empty area) as a drag and drop from the user ends.</summary>
		static void Drop(RadTreeView tree, object data, RadTreeNode node)
		{
			Ui.Do(() =>
			{
				// DragEventArgs carries screen coordinates, so the point is converted. A null node
				// targets 2 px in from the tree's bottom-left corner, which the tree takes as
				// empty area. A node is hit 2 px inside the top-left of its bounds.
				var at = tree.PointToScreen(node == null ? new System.Drawing.Point(2, tree.Height - 2) : new System.Drawing.Point(node.Bounds.X + 2, node.Bounds.Y + 2));
				// OnDragDrop is protected on Control, so it is invoked through reflection to raise
				// the tree's DragDrop as a finished drag would. The grid or node is wrapped in a
				// DataObject, with both the allowed effect and the effect set to Move.
				typeof(Control).GetMethod("OnDragDrop", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
					.Invoke(tree, new object[] { new DragEventArgs(new DataObject(data), 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move) });
			});
		}

		internal static RadGridView Grid => (RadGridView)Ui.Member("radGridViewMain");

		internal static void Select(string address)
		{
			// Clearing first leaves exactly one selected row, so the Check Selected and Uncheck
			// Selected items act on that one device only.
			Ui.Do(() => Grid.ClearSelection());
			// First throws when no grid row is bound to the address.
			Ui.Do(() => Grid.Rows.First(r => ((SwitchListViewModel)r.DataBoundItem).SwitchlistObject.IpAddress == address).IsSelected = true);
		}

		/// <summary>Waits until the named background worker of the window is done and no modal window is open.</summary>
		internal static void WaitIdle(string worker)
		{
			// Waiting for the worker alone is not enough: a job may still hold a modal message
			// open after its worker has finished. Both conditions must be true together.
			Ui.WaitFor(() => !((BackgroundWorker)Ui.Member(worker)).IsBusy && !Application.OpenForms.Cast<Form>().Any(f => f.Modal), worker + " did not finish");
		}

		/// <summary>The database file of a device, as reading its configuration writes it.</summary>
		static void MakeDatabaseFile(string address, string name, string mac)
		{
			// Builds the file a configuration read would leave: device name, location "Linie 1",
			// contact "Max", MAC address and software version "3.70". Each text is converted to a
			// char array the length of its field.
			var config = new ConfigFile();
			config.Cfg.cfg_All.SwIdent.Name = Converter.String2Char(name, config.Cfg.cfg_All.SwIdent.Name.Length);
			config.Cfg.cfg_All.SwIdent.Location = Converter.String2Char("Linie 1", config.Cfg.cfg_All.SwIdent.Location.Length);
			config.Cfg.cfg_All.SwIdent.Contact = Converter.String2Char("Max", config.Cfg.cfg_All.SwIdent.Contact.Length);
			config.Cfg_EEPROM.MacAdr = Converter.String2Char(mac, config.Cfg_EEPROM.MacAdr.Length);
			config.Cfg_Version.SWVers = "3.70";
			config.WriteConfigFile(Path.Combine(Ui.Dir, "DatabasePath", address.Replace('.', '_') + ".dat"), false);
		}

		/// <summary>
		/// Reads the saved addresses in file order. An entry without ipaddr gives null, because
		/// casting a missing XElement to string yields null.
		/// </summary>
		static string[] SavedAddresses(string file) => XDocument.Load(file).Root.Elements("entry").Select(e => (string)e.Element("ipaddr")).ToArray();

		[Fact]
		public void OpenLoadsFiveOfSixDevicesInEvaluationModeWithTheListsCategories()
		{
			window.Run(() =>
			{
				Open(MakeList("Six.xml", 6));

				// In evaluation mode only five of the six devices load, and the program reports
				// that with the count 5 filled into its message.
				Assert.Contains(string.Format(ResourcesMessageBox.mbtEvaluationOnlyXDeviceLoad, 5), Ui.SeenText);
				Assert.Equal(5, Ui.Get(() => Devices.Count));
				Assert.Equal(@"Halle\Linie 1", Ui.Get(() => Devices.First(d => d.SwitchlistObject.IpAddress == "127.0.0.2").Category));
				// Nodes[0].Nodes[0] is Linie 1 under Halle. Node texts carry device counters,
				// which GetCategoryWithoutCounters strips before the compare.
				Assert.Equal("Linie 1", Ui.Get(() => TreeViewHelper.GetCategoryWithoutCounters(Tree.Nodes[0].Nodes[0].Text)));
				Assert.EndsWith("[Six.xml]", Ui.Get(() => Ui.Main.Text));
			});
		}

		[Fact]
		public void AnEntryWithABadVlanListIsLoadedAndSavedWithTheEntriesAfterIt()
		{
			window.Run(() =>
			{
				string file = MakeList("BadVlan.xml", 3);
				File.WriteAllText(file, File.ReadAllText(file).Replace("<ipaddr>127.0.0.3</ipaddr>", "<ipaddr>127.0.0.3</ipaddr><activevlanids>1,x</activevlanids>"));
				Open(file);
				Ui.Click("saveSwitchlistToolStripMenuItem");
				Ui.Settle();

				Assert.Equal(3, Ui.Get(() => Devices.Count));
				// Finding all three addresses, in order, shows that the bad entry neither stopped
				// the load nor dropped the entry after it when saving.
				Assert.Equal(new[] { "127.0.0.2", "127.0.0.3", "127.0.0.4" }, SavedAddresses(file));
			});
		}

		[Fact]
		public void SaveAsWritesTheListAndOpeningAnotherAsksToSaveTheChanges()
		{
			window.Run(() =>
			{
				Open(MakeList("Two.xml", 2));
				string copy = Path.Combine(Ui.Dir, "ListPath", "Copy.xml");
				Ui.NextFile = copy;
				Ui.Click("saveAsSwitchlistToolStripMenuItem");
				Ui.Settle();
				Assert.Equal(new[] { "127.0.0.2", "127.0.0.3" }, SavedAddresses(copy));
				Assert.EndsWith("[Copy.xml]", Ui.Get(() => Ui.Main.Text));

				// A new root category changes the list; opening another list asks, and Yes saves it first.
				Ui.Do(() => Tree.SelectedNode = null);
				Ui.Click("addRootCategoryToolStripMenuItem");
				// Yes answers only the save question that names Copy.xml; every other message gets
				// null.
				Ui.Answer = (caption, text) => text == string.Format(ResourcesMessageBox.mbtSaveChangesToListFilex, "Copy.xml") ? DialogResult.Yes : (DialogResult?)null;
				Ui.NextFile = MakeList("Other.xml", 1);
				Ui.Click("openSwitchlistToolStripMenuItem");
				Ui.Settle();
				// Three root categories in Copy.xml (Halle, Lager and the new one) prove that the
				// Yes saved the list before Other.xml replaced it.
				Assert.Equal(3, XDocument.Load(copy).Root.Element("categories").Elements("category").Count());
				Assert.EndsWith("[Other.xml]", Ui.Get(() => Ui.Main.Text));
			});
		}

		[Fact]
		public void AListChangedOnDiskIsOfferedForReloadBeforeItIsSavedOver()
		{
			window.Run(() =>
			{
				string file = MakeList("Shared.xml", 1);
				Open(file);
				// Another instance on the shared list adds a device.
				MakeList("Shared.xml", 2);
				// Dating the file a minute ahead makes it newer than the copy the window opened,
				// so saving detects the change on disk.
				File.SetLastWriteTime(file, System.DateTime.Now.AddMinutes(1));
				// Yes to the changed-outside question, formatted with the list's full path,
				// reloads the list from disk. That is why both the grid and the file end with two
				// devices.
				Ui.Answer = (caption, text) => text == string.Format(ResourcesMessageBox.mbtDeviceHasChangedOutside, file) ? DialogResult.Yes : (DialogResult?)null;
				Ui.Click("saveSwitchlistToolStripMenuItem");
				Ui.Settle();

				Assert.Equal(2, Ui.Get(() => Devices.Count));
				Assert.Equal(2, SavedAddresses(file).Length);
			});
		}

		[Fact]
		public void SaveCheckedDevicesAsKeepsOnlyTheCheckedDevices()
		{
			window.Run(() =>
			{
				Open(MakeList("Three.xml", 3));
				Ui.Do(() => Devices.First(d => d.SwitchlistObject.IpAddress == "127.0.0.3").Check = true);
				string file = Path.Combine(Ui.Dir, "ListPath", "Checked.xml");
				Ui.NextFile = file;
				Ui.Click("saveCheckedDevicesAsToolStripMenuItem");
				Ui.Settle();

				Assert.Equal(new[] { "127.0.0.3" }, SavedAddresses(file));
				// After Save Checked As, the window holds the saved list, so the grid shows only
				// the one checked device.
				Assert.Equal(1, Ui.Get(() => Devices.Count));
			});
		}

		[Fact]
		public void NewListAsksToSaveChangesAndSavingAnUnnamedListAsksForItsName()
		{
			window.Run(() =>
			{
				Open(MakeList("Kept.xml", 2));
				// The flag is forced on so that New has unsaved changes to ask about.
				Ui.SetField("_gridHasChanges", true);
				// Cancel on every question aborts New, so both devices remain.
				Ui.Answer = (caption, text) => DialogResult.Cancel;
				Ui.Click("newSwitchlistToolStripMenuItem");
				Assert.True(2 == Ui.Get(() => Devices.Count), Ui.SeenText);

				// With no Answer set, the save question still shows, as the SeenText check below
				// proves, and New goes on to empty the grid.
				Ui.Answer = null;
				Ui.Click("newSwitchlistToolStripMenuItem");
				Ui.Settle();
				Assert.Equal(0, Ui.Get(() => Devices.Count));
				Assert.Contains(string.Format(ResourcesMessageBox.mbtSaveChangesToListFilex, "Kept.xml"), Ui.SeenText);

				// Saving the new list, which has no name yet, asks for one; cancelling writes nothing.
				int files = Directory.GetFiles(Path.Combine(Ui.Dir, "ListPath")).Length;
				Ui.Click("saveSwitchlistToolStripMenuItem");
				Assert.Contains("DialogForm", Ui.SeenText);
				Assert.Equal(files, Directory.GetFiles(Path.Combine(Ui.Dir, "ListPath")).Length);
				// The open file name stays empty because no name was ever given.
				Assert.Equal("", (string)Ui.Member("_openSwitchlistFilename"));
			});
		}
	
		[Fact]
		public void ImportIntoACategoryTakesFiveDevicesInEvaluationMode()
		{
			window.Run(() =>
			{
				Open(MakeList("One.xml", 1));
				// The import of a whole list (with or without its categories) is for registered copies only.
				Assert.False(Ui.Get(() => ((ToolStripItem)Ui.Member("importNORVIDOROrNexConSwitchlistXMLToolStripMenuItem")).Enabled));

				Ui.Do(() => Tree.SelectedNode = Node("Lager"));
				// Yes to every message titled as a question, which includes the import's
				// confirmation.
				Ui.Answer = (caption, text) => caption == ResourcesMessageBox.mbTitelQuestion ? DialogResult.Yes : (DialogResult?)null;
				Ui.NextFile = MakeList("Seven.xml", 7, 10);
				CategoryMenu("importDeviceListIntoThisCategoryToolStripMenuItem");

				Assert.Contains(string.Format(ResourcesMessageBox.mbtEvaluationOnlyXDeviceLoad, 5), Ui.SeenText);
				Assert.Contains(ResourcesMessageBox.mbtImportSuccess, Ui.SeenText);
				// 1 device already loaded + 5 imported (evaluation limit out of 7) = 6, and all 5
				// imported land in Lager.
				Assert.Equal(6, Ui.Get(() => Devices.Count));
				Assert.Equal(5, Ui.Get(() => Devices.Count(d => d.Category == "Lager")));
			});
		}

		[Fact]
		public void CategoriesAreAddedRenamedAndDeletedThroughTheTreesMenu()
		{
			window.Run(() =>
			{
				Open(MakeList("Tree.xml", 2));
				Ui.Do(() => Tree.SelectedNode = null);
				// With nothing selected, Add Root Category applies. Typing "Werk" names it.
				CategoryMenu("addRootCategoryToolStripMenuItem");
				TypeName("Werk");
				Assert.NotNull(Ui.Get(() => Node("Werk")));

				Ui.Do(() => Tree.SelectedNode = Node("Werk"));
				CategoryMenu("addSubCategoryToolStripMenuItem");
				// An empty name takes the code's own path: a warning, and the new category keeps its name.
				TypeName(" ");
				Assert.Contains(ResourcesMessageBox.mbtErrorCategoryCannotEmpty, Ui.SeenText);
				Assert.Equal(1, Ui.Get(() => Node("Werk").Nodes.Count));

				// Renaming a category moves its devices (and those of its subcategories) along.
				Ui.Do(() => Tree.SelectedNode = Node("Halle"));
				CategoryMenu("renameCategoryToolStripMenuItem");
				TypeName("Halle 2");
				Assert.Equal(@"Halle 2\Linie 1", Ui.Get(() => Device("127.0.0.2").Category));

				// Yes to the delete confirmation. The device whose category was removed is left
				// with an empty category.
				Ui.Answer = (caption, text) => DialogResult.Yes;
				Ui.Do(() => Tree.SelectedNode = Node("Halle 2"));
				CategoryMenu("deleteCategoryToolStripMenuItem");
				Assert.Null(Ui.Get(() => Node("Halle 2")));
				Assert.Equal("", Ui.Get(() => Device("127.0.0.2").Category));
			});
		}

		[Fact]
		public void DevicesAndCategoriesAreDroppedOntoCategoriesOnlyWhileTheTreeIsUnlocked()
		{
			window.Run(() =>
			{
				Open(MakeList("Drop.xml", 2));
				var grid = (RadGridView)Ui.Member("radGridViewMain");
				Ui.Do(() => grid.Rows.First(r => ((SwitchListViewModel)r.DataBoundItem).SwitchlistObject.IpAddress == "127.0.0.3").IsSelected = true);
				Drop(Tree, grid, Ui.Get(() => Node("Lager")));
				Assert.Equal("", Ui.Get(() => Device("127.0.0.3").Category));

				// The button toggles the lock. The finally block clicks it again, so later tests
				// on the shared window find the tree locked as before.
				Ui.Click("btnLockTreeView");
				try
				{
					Ui.Do(() => grid.Rows.First(r => ((SwitchListViewModel)r.DataBoundItem).SwitchlistObject.IpAddress == "127.0.0.3").IsSelected = true);
					Drop(Tree, grid, Ui.Get(() => Node("Lager")));
					Assert.Equal("Lager", Ui.Get(() => Device("127.0.0.3").Category));

					// A category dropped onto itself, or onto its own parent, stays where it is.
					Ui.Do(() => Ui.Member("treeViewCategory_DragStarting", Tree, new RadTreeViewDragCancelEventArgs(Node(@"Halle\Linie 1"), null)));
					Drop(Tree, Ui.Get(() => Node(@"Halle\Linie 1")), Ui.Get(() => Node(@"Halle\Linie 1")));
					Drop(Tree, Ui.Get(() => Node(@"Halle\Linie 1")), Ui.Get(() => Node("Halle")));
					Assert.Equal(@"Halle\Linie 1", Ui.Get(() => Device("127.0.0.2").Category));

					// Dropped onto another category, it moves there with its devices.
					Ui.Do(() => Ui.Member("treeViewCategory_DragStarting", Tree, new RadTreeViewDragCancelEventArgs(Node(@"Halle\Linie 1"), null)));
					Drop(Tree, Ui.Get(() => Node(@"Halle\Linie 1")), Ui.Get(() => Node("Lager")));
					Assert.NotNull(Ui.Get(() => Node(@"Lager\Linie 1")));
					Assert.Equal(@"Lager\Linie 1", Ui.Get(() => Device("127.0.0.2").Category));
				}
				finally
				{
					Ui.Click("btnLockTreeView");
				}
			});
		}

		[Fact]
		public void ACategoryChosenInTheTreeFiltersTheGrid()
		{
			window.Run(() =>
			{
				Open(MakeList("Filter.xml", 3));
				var grid = (RadGridView)Ui.Member("radGridViewMain");
				Ui.Do(() => Tree.SelectedNode = Node(@"Halle\Linie 1"));
				Assert.Equal(new[] { "127.0.0.2" }, Ui.Get(() => grid.ChildRows.Select(r => ((SwitchListViewModel)r.DataBoundItem).SwitchlistObject.IpAddress).ToArray()));

				var defaults = (RadTreeView)Ui.Member("treeViewDefaultCategory");
				Ui.Do(() => defaults.SelectedNode = (RadTreeNode)Ui.Member("_treeNodeUnassignedDevices"));
				Assert.Equal(2, Ui.Get(() => grid.ChildRows.Count));
				Ui.Do(() => defaults.SelectedNode = (RadTreeNode)Ui.Member("_treeNodeAllDevices"));
				Assert.Equal(3, Ui.Get(() => grid.ChildRows.Count));
			});
		}
	
		[Fact]
		public void DevicesAreCheckedAndUncheckedAllOrSelectedOrByTheirGroup()
		{
			window.Run(() =>
			{
				Open(MakeList("Check.xml", 3));
				Ui.Click("CheckAlltoolStripButton");
				Assert.Equal(3, Ui.Get(() => Devices.Count(d => d.Check)));
				Ui.Click("UncheckAlltoolStripButton");
				Assert.Equal(0, Ui.Get(() => Devices.Count(d => d.Check)));

				Select("127.0.0.3");
				Ui.Click("checkSelectedSwitchesToolStripMenuItem");
				Assert.Equal(new[] { "127.0.0.3" }, Ui.Get(() => Devices.Where(d => d.Check).Select(d => d.SwitchlistObject.IpAddress).ToArray()));
				// The status label is polled with WaitFor because it may update after the check
				// itself. The expected text is CheckedDevices filled with 1 checked of 3.
				Ui.WaitFor(() => ((ToolStripItem)Ui.Member("toolStripStatusLabelCheckedDevices")).Text == string.Format(ResourcesGlobal.CheckedDevices, 1, 3), "The status bar does not count the checked device");
				Ui.Click("uncheckSelectedSwitchesToolStripMenuItem");
				Assert.Equal(0, Ui.Get(() => Devices.Count(d => d.Check)));

				// A group header's menu item carries the group's rows (the stand-in grid has no grouping: one group of all rows).
				Ui.Do(() => Ui.Member("CheckAllGroupItemsOnClick", new RadMenuItem("all") { Tag = Grid.ChildRows }, System.EventArgs.Empty));
				Assert.Equal(3, Ui.Get(() => Devices.Count(d => d.Check)));
			});
		}

		[Fact]
		public void CustomFiltersSearchAndColumnSizesAreSwitchedFromTheirButtons()
		{
			window.Run(() =>
			{
				Open(MakeList("View.xml", 3));
				try
				{
					Ui.Click("disableCustomFiltersToolStripMenuItem");
					// Off means both the filtering row and the saved setting are off; On must set
					// both.
					Assert.False(Ui.Get(() => Grid.ShowFilteringRow || (Ui.Settings).enableGridFilters));
					Ui.Click("enableCustomFiltersToolStripMenuItem");
					Assert.True(Ui.Get(() => Grid.ShowFilteringRow && (Ui.Settings).enableGridFilters));

					// Clearing the custom filters keeps the category chosen in the tree.
					Ui.Do(() => Tree.SelectedNode = Node("Lager"));
					// A name filter is added beside the category filter that choosing Lager
					// created.
					Ui.Do(() => Grid.FilterDescriptors.Add(new Telerik.WinControls.Data.FilterDescriptor { PropertyName = "columnName", Value = "SW3" }));
					Ui.Click("toolStripButtonClearFilter");
					// Clearing removes only the name filter; the category filter remains.
					Assert.Equal(new[] { "columnCategory" }, Ui.Get(() => Grid.FilterDescriptors.Select(f => f.PropertyName).ToArray()));

					// The search is switched in the settings only: the grid's search row stays off (EnableGridSearch is empty in the code).
					Ui.Click("toolStripButtonEnableSearch");
					Assert.True(Ui.Get(() => (Ui.Settings).enableGridSearch && !Grid.AllowSearchRow));
				}
				finally
				{
					// No name filter, the filters on and the search off, as the settings had them (each pair of items toggles).
					if (Ui.Get(() => ((ToolStripItem)Ui.Member("toolStripButtonClearFilter")).Enabled))
						Ui.Click("toolStripButtonClearFilter");
					// Each toggle is clicked only when the state differs from the default, because
					// clicking an item whose state already holds would not restore anything.
					if (!Ui.Get(() => Ui.Settings.enableGridFilters))
						Ui.Click("enableCustomFiltersToolStripMenuItem");
					if (Ui.Get(() => Ui.Settings.enableGridSearch))
						Ui.Click("toolStripButtonDisableSearch");
				}

				// A width of 5 is certainly narrower than the column's content, so Adjust must
				// widen it.
				Ui.Do(() => Grid.Columns["columnName"].Width = 5);
				Ui.Click("buttonAdjustColumnSize");
				Assert.True(Ui.Get(() => Grid.Columns["columnName"].Width) > 5);
			});
		}

		[Fact]
		public void InventoryAndMacListsAreWrittenFromTheDatabaseFilesOfTheCheckedDevices()
		{
			window.Run(() =>
			{
				Open(MakeList("Inventory.xml", 3));
				MakeDatabaseFile("127.0.0.2", "Halle 3", "008063112233");
				MakeDatabaseFile("127.0.0.3", "Lager 1", "008063445566");
				File.Delete(Path.Combine(Ui.Dir, "DatabasePath", "127_0_0_4.dat"));
				Ui.Click("CheckAlltoolStripButton");
				foreach (string item in new[] { "createXMLInventoryListForCheckedDevicesFromDatabaseToolStripMenuItem",
					"createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxDeviceNameToolStripMenuItem",
					"createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationToolStripMenuItem",
					"createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationContactToolStripMenuItem",
					"createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationContactDomainToolStripMenuItem" })
				{
					Ui.Reset();
					// After the last list the devices written are unchecked (the first question answered Yes).
					if (item.EndsWith("DomainToolStripMenuItem"))
						Ui.Answer = (caption, text) => text == string.Format(ResourcesMessageBox.mbtNumCheckDevices, 3) ? DialogResult.Yes : (DialogResult?)null;
					// Worked example: the first 20 characters are "createXMLInventoryLi" for the
					// XML item and "createCSVMACAddressL" for each CSV item. The item's length
					// (68, then 89, 91, 98, 104) keeps the names apart, e.g.
					// createCSVMACAddressL104.txt for the Domain item.
					Ui.NextFile = Path.Combine(Ui.Dir, "InventoryPath", item.Substring(0, 20) + item.Length + ".txt");
					Ui.Click(item);
					WaitIdle("_writeInventoryListWorker");
					// The device without a database file is named and left out.
					Assert.Contains("SW4 127.0.0.4", Ui.SeenText);
					Assert.DoesNotContain("SW2 127.0.0.2", Ui.SeenText);
				}
				Assert.Equal(new[] { "127.0.0.4" }, Ui.Get(() => Devices.Where(d => d.Check).Select(d => d.SwitchlistObject.IpAddress).ToArray()));
				// Sorting by path length, then by name, puts the XML file first and
				// createCSVMACAddressL104.txt last, since it is the only name with a three-digit
				// length. That is why files.Last() holds the contact column.
				string[] files = Directory.GetFiles(Path.Combine(Ui.Dir, "InventoryPath")).OrderBy(f => f.Length).ThenBy(f => f).ToArray();
				Assert.Equal(5, files.Length);
				Assert.Equal("Halle 3", (string)XDocument.Load(files.Single(f => File.ReadAllText(f).StartsWith("<?xml"))).Descendants().First(e => e.Name.LocalName == "Name"));
				foreach (string csv in files.Where(f => !File.ReadAllText(f).StartsWith("<?xml")))
					Assert.StartsWith("00:80:63:11:22:33;Halle 3", File.ReadAllLines(csv)[0]);
				Assert.Contains("00:80:63:11:22:33;Halle 3;Linie 1;Max", File.ReadAllText(files.Last()));

				Ui.Click("CheckAlltoolStripButton");
				// The Excel inventory copies its template from beside the program, then writes through Jet OLE DB (Windows
				// only): here the copy is made and Mono's OleDbConnection refuses.
				string template = Path.Combine(Ui.Dir, "InventoryTemplate.xls"), inventory = Path.Combine(Ui.Dir, "InventoryPath", "inventory.xls");
				TestPaths.Copy(Path.Combine(Path.GetDirectoryName(TestPaths.Exe("NORVIDORStandAlone", "NORVIDORStandAlone.exe")), "InventoryTemplate.xls"), template);
				Ui.Reset();
				Ui.NextFile = inventory;
				Ui.Click("createExcelInventoryListForCheckedDevicesFromDatabaseToolStripMenuItem");
				WaitIdle("_writeInventoryListWorker");
				// Byte-equal to the template: the copy was made, but the refused OLE DB connection
				// added nothing to it.
				Assert.Equal(File.ReadAllBytes(template), File.ReadAllBytes(inventory));
				Assert.Contains("Warning: OleDb is not implemented.", Ui.SeenText);

				// Open the inventory file: the program the system has for it (none here: the code's message).
				Ui.Reset();
				Ui.NextFile = files[0];
				Ui.Click("openInventoryListToolStripMenuItem");
				// With no program registered for the file, opening it shows the could-not-open
				// message with the path.
				Assert.Contains(string.Format(ResourcesMessageBox.mbtErrorCouldNotOpen, files[0]), Ui.SeenText);
			});
		}
	
		[Fact]
		public void PreferencesAreSavedAndTheirButtonsDoTheirJobs()
		{
			window.Run(() =>
			{
				Open(MakeList("Prefs.xml", 2));
				string dat = Path.Combine(Ui.Dir, "DatabasePath", "127_0_0_9.dat"), inventory = Path.Combine(Ui.Dir, "Inventory 2");
				// An empty .dat file gives Delete Database something to remove. Its absence is
				// asserted afterwards.
				File.WriteAllText(dat, "");
				// Hiding the name column and resizing to 900×600 gives the restore-grid and
				// restore-size buttons something to undo. The size is restored to 752×504.
				Ui.Do(() => { Grid.Columns["columnName"].IsVisible = false; Ui.Main.Size = new System.Drawing.Size(900, 600); });
				// Yes answers every question the buttons raise, including the delete and restore
				// confirmations.
				Ui.Answer = (caption, text) => DialogResult.Yes;
				// Holds the dialog's first values, so the finally block can save them back for the
				// tests that follow.
				object[] before = null;
				Ui.Dialog = form =>
				{
					if (!(form is Preferences)) return false;
					before = new object[] { ((TextBox)Ui.Field(form, "tb_InventoryPath")).Text, ((Control)Ui.Field(form, "nb_WebBrowserPort")).Text,
						((ComboBox)Ui.Field(form, "comboBoxNORVIDORTheme")).SelectedIndex, ((ComboBox)Ui.Field(form, "comboBoxTelnetClient")).SelectedIndex,
						((CheckBox)Ui.Field(form, "checkBoxErrorLogging")).Checked };
					((TextBox)Ui.Field(form, "tb_InventoryPath")).Text = inventory;
					((Control)Ui.Field(form, "nb_WebBrowserPort")).Text = "8080";
					((ComboBox)Ui.Field(form, "comboBoxNORVIDORTheme")).SelectedIndex = 2;
					((ComboBox)Ui.Field(form, "comboBoxTelnetClient")).SelectedIndex = 1;
					((CheckBox)Ui.Field(form, "checkBoxErrorLogging")).Checked = true;
					// A button is pressed on its page of the dialog (the navigator shows one page at a time).
					var pages = (ListBox)Ui.Field(form, "listBoxTabPagesNavigator");
					// btnSave comes last, so the delete and restore buttons act before the changed
					// fields are saved.
					foreach (string name in new[] { "btn_DeleteDatabase", "buttonRestoreGridConfiguration", "btn_RestoreWinSize", "btnSave" })
					{
						var button = (Button)Ui.Field(form, name);
						// Steps through the navigator pages until the button can take focus, which
						// it cannot while its page is hidden.
						for (int page = 0; !button.CanSelect; page++) pages.SelectedIndex = page;
						button.PerformClick();
					}
					return true;
				};
				try
				{
					Ui.Click("preferencesToolStripMenuItem");

					Assert.Contains(ResourcesMessageBox.mbtErrorLoggingActivatedWarning, Ui.SeenText);
					Assert.False(File.Exists(dat));
					Assert.True(Directory.Exists(inventory));
					Assert.True(Ui.Get(() => Grid.Columns["columnName"].IsVisible));
					Assert.Equal(new System.Drawing.Size(752, 504), Ui.Get(() => Ui.Main.Size));
					// Theme index 2 in the combo box is the one saved and applied as "Desert", as
					// both this check and the config check require.
					Assert.Equal("Desert", Telerik.WinControls.ThemeResolutionService.ApplicationThemeName);
					Assert.Equal(string.Format(ResourcesGlobal.MenuItemOpenWebBrowserHttp, 8080), Ui.Get(() => ((ToolStripItem)Ui.Member("openWEBBrowserToolStripMenuItem")).Text));
					// The settings file holds add elements with key and value attributes. They are
					// read into a dictionary to check what was saved.
					var saved = XDocument.Load(Path.Combine(Ui.Dir, "NORVIDOR.config")).Root.Elements("add").ToDictionary(e => (string)e.Attribute("key"), e => (string)e.Attribute("value"));
					Assert.Equal("8080", saved["WebBrowserPort"]);
					Assert.Equal("True", saved["ErrorLoggingActivated"]);
					Assert.Equal("Desert", saved["NORVIDORTheme"]);
					Assert.Equal("True", saved["DefaultWinTelnetClient"]);
					// StartsWith allows the saved path to carry more after the chosen folder.
					Assert.StartsWith(inventory, saved["InventoryPath"]);
				}
				finally
				{
					// The fields as the dialog showed them first, for the tests after this one.
					Ui.Dialog = form =>
					{
						// A null before means the first handler never ran, so there is nothing to
						// restore and the dialog is left alone.
						if (!(form is Preferences) || before == null) return false;
						((TextBox)Ui.Field(form, "tb_InventoryPath")).Text = (string)before[0];
						((Control)Ui.Field(form, "nb_WebBrowserPort")).Text = (string)before[1];
						((ComboBox)Ui.Field(form, "comboBoxNORVIDORTheme")).SelectedIndex = (int)before[2];
						((ComboBox)Ui.Field(form, "comboBoxTelnetClient")).SelectedIndex = (int)before[3];
						((CheckBox)Ui.Field(form, "checkBoxErrorLogging")).Checked = (bool)before[4];
						((Button)Ui.Field(form, "btnSave")).PerformClick();
						return true;
					};
					Ui.Click("preferencesToolStripMenuItem");
				}
			});
		}

		[Fact]
		public void ErrorLoggingTurnedOnInThePreferencesWritesTheTraceToTheErrorLog()
		{
			window.Run(() =>
			{
				// The error log's listener writes where the program runs.
				string log = Path.GetFullPath("NORVIDOR_Error_Log.txt");
				// existed keeps a log file from before the test; only a file this test created is
				// deleted. on is captured by the handler, so setting it to false in finally makes
				// the same handler turn logging off again.
				bool existed = File.Exists(log), on = true;
				Ui.Dialog = form =>
				{
					if (!(form is Preferences)) return false;
					((CheckBox)Ui.Field(form, "checkBoxErrorLogging")).Checked = on;
					((Button)Ui.Field(form, "btnSave")).PerformClick();
					return true;
				};
				try
				{
					Ui.Click("preferencesToolStripMenuItem");
					System.Diagnostics.Trace.WriteLine("Error log test entry");
					// Flushing pushes the entry through the trace listeners before the file is
					// read. The read goes through ReadShared, since the log may still be held
					// open.
					System.Diagnostics.Trace.Flush();
					Assert.True(File.Exists(log) && TestPaths.ReadShared(log).Contains("Error log test entry"), "Nothing in the error log");
				}
				finally
				{
					on = false;
					Ui.Click("preferencesToolStripMenuItem");
					if (!existed) File.Delete(log);
				}
			});
		}

		[Fact]
		public void TheGlobalLogIsShownInTheLogWindowAndCleared()
		{
			window.Run(() =>
			{
				string log = Ui.Get(() => Ui.Settings.globalLogfile);
				// Appends one line to the log named in the settings, with "|" between its fields.
				File.AppendAllText(log, "12.12.2025 10:00:00|Test entry|" + System.Environment.NewLine);
				Ui.Click("showToolStripMenuItem");
				// Single requires exactly one log window to be open; any other count throws.
				var logwindow = Ui.Get(() => Application.OpenForms.OfType<gui.Logwindow.Logwindow>().Single());
				try
				{
					Assert.Contains("Test entry", Ui.Get(() => ((RichTextBox)Ui.Field(logwindow, "richTextBox_logMessages")).Text));
				}
				finally
				{
					// Closed in finally, so a failed check does not leave the window open for the
					// next test.
					Ui.Do(() => logwindow.Close());
				}

				// Yes only to the clear-log question. Clearing removes the file, as the next check
				// asserts.
				Ui.Answer = (caption, text) => text == ResourcesMessageBox.mbtClearLogFile ? DialogResult.Yes : (DialogResult?)null;
				Ui.Click("clearToolStripMenuItem");
				Assert.False(File.Exists(log));
			});
		}

		[Fact]
		public void HelpShowsTheLicenceAndAboutAndReportsMissingManualsAndPages()
		{
			window.Run(() =>
			{
				File.WriteAllText(Path.Combine(Ui.Dir, "License.txt"), "Licence of the test");
				string licence = null, about = null;
				// The handler only records the licence and registration texts. It returns false
				// for every form, as the other handlers do for forms they leave to the program.
				Ui.Dialog = form =>
				{
					if (form is gui.Main.License l) licence = l.LicenseText;
					if (form is gui.Main.About a) about = a.RegisterText;
					return false;
				};
				Ui.Click("licenseAgreementToolStripMenuItem");
				Ui.Click("aboutToolStripMenuItem");
				Assert.Equal("Licence of the test", licence);
				Assert.Equal(ResourcesGlobal.RegistrationLabel2, about);

				// No manual, release notes or browser here: each item takes the code's own message.
				foreach (string item in new[] { "nortavelSwitchManagerV3NEXMANV3ToolStripMenuItem1", "releaseNotesToolStripMenuItem" })
					Ui.Click(item);
				// The missing file's path in the message is the start-up path followed by the
				// manual's file name.
				Assert.Contains(string.Format(ResourcesMessageBox.mbtErrorHelpFileMissing, Ui.Settings.startUpPath + TextDefines.NEXMANV3ManualEnglish), Ui.SeenText);
				Assert.Contains(string.Format(ResourcesMessageBox.mbtErrorHelpFileMissing, Ui.Settings.startUpPath + Resources.NEXMANV3ReleaseNotesGerman), Ui.SeenText);
				Ui.Reset();
				Ui.Click("nortavelHomepageToolStripMenuItem");
				Assert.StartsWith(ResourcesMessageBox.mbTitelError, Ui.SeenText);
			});
		}

		[Fact]
		public void RegisterRefusesAKeyThatTheCheckDoesNotAccept()
		{
			window.Run(() =>
			{
				bool stayedOpen = false;
				Ui.Dialog = form =>
				{
					// Evaluation forms are skipped even when they are Register forms. The fields
					// are filled through the dialog's own properties.
					if (!(form is Register register) || form is Evaluation) return false;
					register.User = "Test User";
					register.Company = "Test Company";
					register.RegisterKey = "1234-5678-9012";
					form.AcceptButton.PerformClick();
					// Recorded after the accept, to show that a refused key keeps the dialog open.
					// Cancel then closes it.
					stayedOpen = form.Visible;
					form.CancelButton.PerformClick();
					return true;
				};
				Ui.Click("registerNEXMANV3ToolStripMenuItem");

				Assert.True(stayedOpen);
				Assert.Contains(string.Format(ResourcesMessageBox.mbtErrorWrongKey, Resources.CompanyName, Resources.ToolNameShort), Ui.SeenText);
				Assert.False((bool)Ui.Get(() => Ui.Member("_isRegisteredVersion")));
				Assert.Equal("", Ui.Get(() => Ui.Settings.registerKey));
			});
		}
	
		/// <summary>Sets a field of the preferences and saves them, as a user does.</summary>
		internal static void Preference(string field, string value)
		{
			Ui.Dialog = form =>
			{
				if (!(form is Preferences)) return false;
				((Control)Ui.Field(form, field)).Text = value;
				((Button)Ui.Field(form, "btnSave")).PerformClick();
				return true;
			};
			Ui.Click("preferencesToolStripMenuItem");
			// Cleared after the click, so dialogs shown later in the test are not altered.
			Ui.Dialog = null;
		}

		[Fact]
		public void AutosaveSavesTheChangedListOnceMoreWhenItIsSwitchedOff()
		{
			window.Run(() =>
			{
				string list = MakeList("Auto.xml", 1);
				Open(list);
				Ui.Do(() => Tree.SelectedNode = null);
				Ui.Click("addRootCategoryToolStripMenuItem");
				try
				{
					// An interval of 1 turns autosave on. The finally block sets 0 again, which
					// switches it off and triggers the last save.
					Preference("nb_AutoSaveDeviceListIntervall", "1");
				}
				finally
				{
					Preference("nb_AutoSaveDeviceListIntervall", "0");
				}
				// The worker wakes every 10 s; stopped, it gives its last save signal.
				Ui.WaitFor(() => XDocument.Load(list).Root.Element("categories").Elements("category").Count() == 3 && !(bool)Ui.Member("_gridHasChanges"),
					"The changed list was not saved", 60);
			});
		}
	}

	/// <summary>A window of its own for the exit (it ends the program), started with a grid layout in its settings.</summary>
	public sealed class ExitWindow : MainWindow
	{
		/// <summary>
		/// The base class receives the settings file's path in this callback, and the callback runs
		/// before the window starts.
		/// </summary>
		public ExitWindow() : base(settings =>
		{
			// The saved layout sorts by name in descending order and hides the description column.
			// The exit test's first checks look for exactly this layout.
			var layout = new GridConfiguration { SortColumnName = "columnName", SortDirection = ListSortDirection.Descending };
			layout.Columns.Add(new ColumnConfiguration { Name = "columnDescription", IsVisible = false });
			var text = new StringWriter();
			new System.Xml.Serialization.XmlSerializer(typeof(GridConfiguration)).Serialize(text, layout);
			var document = XDocument.Load(settings);
			// The serialized layout is stored as XML text inside the value attribute of a new add
			// element.
			document.Root.Add(new XElement("add", new XAttribute("key", "GridConfiguration"), new XAttribute("value", text.ToString())));
			document.Save(settings);
		})
		{
		}
	}

	/// <summary>
	/// A class fixture gives this test a window of its own, since exiting disposes the main window.
	/// </summary>
	public class ExitTests : IClassFixture<ExitWindow>
	{
		readonly MainWindow window;

		public ExitTests(ExitWindow window)
		{
			this.window = window;
		}

		[Fact]
		public void ExitAsksThenSavesTheChangedListTheGridLayoutAndTheLastList()
		{
			window.Run(() =>
			{
				// The grid starts with the layout the settings hold.
				Assert.False(Ui.Get(() => Grid.Columns["columnDescription"].IsVisible));
				Assert.Equal(ListSortDirection.Descending, Ui.Get(() => Grid.SortDescriptors.Single(d => d.PropertyName == "columnName").Direction));

				string list = MakeList("Exit.xml", 2);
				Open(list);
				Ui.Do(() => Tree.SelectedNode = null);
				Ui.Click("addRootCategoryToolStripMenuItem");
				Ui.Do(() => Grid.Columns["columnLocation"].IsVisible = false);
				// Yes to both the close question, matched by its caption, and the save question
				// for Exit.xml. Any other message gets null.
				Ui.Answer = (caption, text) => caption == ResourcesGlobal.Text_CloseApplication || text == string.Format(ResourcesMessageBox.mbtSaveChangesToListFilex, "Exit.xml") ? DialogResult.Yes : (DialogResult?)null;
				Ui.Click("exitToolStripMenuItem");

				Assert.True(Ui.Main.IsDisposed);
				Assert.Contains(ResourcesMessageBox.mbtQuestionCloseApplication, Ui.SeenText);
				Assert.Equal(3, XDocument.Load(list).Root.Element("categories").Elements("category").Count());
				var saved = XDocument.Load(Path.Combine(Ui.Dir, "NORVIDOR.config")).Root.Elements("add").ToDictionary(e => (string)e.Attribute("key"), e => (string)e.Attribute("value"));
				// The last list is saved as the full path that MakeList returned.
				Assert.Equal(list, saved["LastOpenList"]);
				// Finds the column entry whose Name child is columnLocation. XmlSerializer writes
				// bool values in lower case, hence "false".
				var location = XDocument.Parse(saved["GridConfiguration"]).Descendants().First(e => e.Elements().Any(c => c.Name.LocalName == "Name" && c.Value == "columnLocation"));
				Assert.Equal("false", location.Elements().First(c => c.Name.LocalName == "IsVisible").Value);
			});
		}
	}
}
