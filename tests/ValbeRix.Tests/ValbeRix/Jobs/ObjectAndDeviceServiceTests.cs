/*
 * Exercises object creation and deletion from the device tree's context menus, and the device
 * services in the device's attribute dialog, through RunningValbeRix. The first test opens each
 * New dialog to check its form type, creates a calendar through its dialog with a double OK and
 * deletes it after answering the confirmation. The second waits until the service panels are
 * enabled, checks that five of them keep their send buttons off, and sends three summary services
 * whose result forms must list rows.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ALROREN.Controls;
using BACnet.Types;
using Xunit;

namespace ValbeRix.Tests.ValbeRix.Jobs {
    /// <summary>
    /// New object and Delete object from the tree's context menus, and the device services of the
    /// device object's attributes (its BACnet-Services tab).
    /// </summary>
    public class ObjectAndDeviceServiceTests {
        private static TreeNode typeNode(RunningValbeRix run, BACnetObjectType type) {
            // The first child of the device node tagged with the given object type is that type's
            // group node; First throws if the device has no such group.
            return run.Devices[0].Nodes.Cast<TreeNode>().First(n => n.Tag is BACnetObjectType && (BACnetObjectType)n.Tag == type);
        }

        /// <summary>Presses the Yes button of the message box that asks, when it comes.</summary>
        private static void answerYes(RunningValbeRix run, Func<string, bool> question) {
            // Only a message whose text passes the question is answered; other forms are left to
            // other handlers.
            run.OnDialog(f => {
                if (!question(RunningValbeRix.MessageText(f)))
                    return false;
                // The Yes button is found by its dialog result or by its text with the &
                // accelerator removed; without one, the form's result is set to Yes directly.
                var yes = f.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes || b.Text.Replace("&", "") == "Yes");
                if (yes != null)
                    yes.PerformClick();
                else
                    f.DialogResult = DialogResult.Yes;
                return true;
            });
        }

        [Fact]
        public void NewObjectDialogsCreateAndDeleteRemoves() {
            RunningValbeRix.Run(run => {
                // no object cap is set (maxLicensedObjects null): each New dialog opens
                foreach (var t in new[] { Tuple.Create(BACnetObjectType.OBJECT_TRENDLOG, "NewTrendlogForm"),
                                          Tuple.Create(BACnetObjectType.OBJECT_NOTIFICATION_CLASS, "NewNotificationClassForm"),
                                          Tuple.Create(BACnetObjectType.OBJECT_EVENT_ENROLLMENT, "NewEventEnrollmentForm"),
                                          Tuple.Create(BACnetObjectType.OBJECT_SCHEDULE, "NewScheduleForm"),
                                          Tuple.Create(BACnetObjectType.OBJECT_COMMAND, "NewCommandForm"),
                                          Tuple.Create(BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE, "NewTrendlogMultipleForm") }) {
                    // Each New menu item must open the expected form; the failure text adds the
                    // form's message text, so a refusal box shows what it said.
                    run.Modal<Form>(() => run.TreeMenu(typeNode(run, t.Item1), "toolStripMenuItemObjectNew"),
                        f => Assert.True(t.Item2 == f.GetType().Name, f.GetType().Name + " " + RunningValbeRix.MessageText(f)));
                }

                TreeNode calendars = typeNode(run, BACnetObjectType.OBJECT_CALENDAR);
                // The calendar count is kept to check that exactly one is added and later removed.
                int before = calendars.Nodes.Count;
                run.Modal<NewCalendarForm>(() => run.TreeMenu(calendars, "toolStripMenuItemObjectNew"), f => {
                    ((TextBox)RunningValbeRix.Field(f, "textBoxObjName")).Text = "Works holidays";
                    // a double click on OK sends one create request
                    var ok = (Button)RunningValbeRix.Field(f, "buttonOk");
                    ok.PerformClick();
                    // OK is pressed twice; the count check below shows that only one calendar was
                    // created.
                    ok.PerformClick();
                    // Creation is asynchronous, so the pump waits for the dialog result to turn
                    // OK.
                    RunningValbeRix.Pump(() => f.DialogResult == DialogResult.OK, 10000, "the calendar is created");
                });
                // Single fails if two calendars of that name had been created.
                TreeNode created = calendars.Nodes.Cast<TreeNode>().Single(n => ((BACnetObject)n.Tag).ObjName == "Works holidays");
                Assert.Equal(before + 1, calendars.Nodes.Count);

                // Registered before the delete so the confirmation naming the calendar is answered
                // Yes.
                answerYes(run, text => text.Contains("Works holidays"));
                run.TreeMenu(created, "toolStripMenuItemDelete");
                // Deletion is complete once the node is detached from the tree.
                RunningValbeRix.Pump(() => created.Parent == null, 10000, "the calendar is deleted");
                Assert.Equal(before, calendars.Nodes.Count);
            });
        }

        [Fact]
        public void DeviceServicesShowAndRefuseSendingWithoutLicence() {
            RunningValbeRix.Run(run => {
                run.Modal<ObjAttrForm>(() => run.DoubleClick(run.ObjectNode(1001, BACnetObjectType.OBJECT_DEVICE, 1001)), attr => {
                    var uc = RunningValbeRix.Find<ObjAttrDeviceUC>(attr);
                    ((TabControl)RunningValbeRix.Field(uc, "tabControl")).SelectedTab = (TabPage)RunningValbeRix.Field(uc, "tabPage2");
                    var services = (TreeView)RunningValbeRix.Field(uc, "treeViewCmdService");
                    // Service nodes are looked up by name; each node's Tag is its panel, whose
                    // btnDownload field is the send button.
                    Func<string, TreeNode> node = name => services.Nodes.Cast<TreeNode>().Single(n => n.Name == name);
                    Func<string, Button> send = name => (Button)RunningValbeRix.Field(node(name).Tag, "btnDownload");
                    // the panels are on once the device's services are read (all supported)
                    RunningValbeRix.Pump(() => ((Control)node("TS").Tag).Enabled, 10000, "the device's services are read");
                    foreach (string name in new[] { "RD", "DCC", "TS", "Backup", "Restore" }) {
                        services.SelectedNode = node(name);
                        Assert.True(((Control)node(name).Tag).Enabled, name);
                        // Each of these panels is enabled while its send button stays off.
                        Assert.False(send(name).Enabled, name + " send refused without licence");
                    }
                    foreach (var t in new[] { Tuple.Create("GetAlarmSummary", "AlarmSummaryForm"),
                                              Tuple.Create("GetEnrollmentSummary", "EnrollmentSummaryForm"),
                                              Tuple.Create("GetEventInformation", "EventInformationForm") }) {
                        // Selecting the node shows that service's panel before its send button is
                        // pressed.
                        services.SelectedNode = node(t.Item1);
                        run.Modal<Form>(() => send(t.Item1).PerformClick(), f => {
                            Assert.True(t.Item2 == f.GetType().Name, f.GetType().Name + " " + RunningValbeRix.MessageText(f));
                            // Each summary form's grid must hold at least one row read from the
                            // device.
                            Assert.NotEqual(0, ((ExtGrid)RunningValbeRix.Field(f, "extGrid")).Rows.Count);
                        });
                    }
                });
            });
        }
    }
}
