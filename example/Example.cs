// The library's example. No host program and no COM runtime run on these machines: the host's side
// is the stand-in from stubs/, and this program does the part that the .NET runtime plays on
// Windows, finding each event provider through [ComEventInterface] and creating it with the host
// object.
namespace Example
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using Microsoft.Office.Interop.Excel;
    using Stubs;

    internal static class Program
    {
        /// <summary>
        /// What the runtime does on the first handler added to a host object's event interface:
        /// reads the provider type off the interface and creates it with the object.
        /// </summary>
        private static TEvents CreateProvider<TEvents>(object hostObject)
        {
            // TEvents has to carry [ComEventInterface]. For a type without it, GetCustomAttribute
            // returns null and reading EventProvider below throws NullReferenceException. For
            // AppEvents_Event, the attribute names AppEvents_EventProvider as the type to create.
            ComEventInterfaceAttribute events = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(
                typeof(TEvents), typeof(ComEventInterfaceAttribute));
            try
            {
                // NonPublic lets a constructor that is not public be bound, and the one-element
                // argument array picks a constructor with a single parameter that accepts the host
                // object. The result is cast to TEvents, so the provider type has to implement the
                // event interface.
                return (TEvents)Activator.CreateInstance(events.EventProvider,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { hostObject }, null);
            }
            catch (TargetInvocationException e)
            {
                // Activator wraps any exception thrown by the constructor in a
                // TargetInvocationException. Rethrowing the inner exception lets callers catch the
                // constructor's own exception type, as the InvalidCastException handler at the end
                // of Main does.
                throw e.InnerException;
            }
        }

        private static void Main()
        {
            // Only application and sheet receive a source interface type, which is the same type
            // passed later to Sinks and IsConnected. The book, window and range objects get only a
            // name and serve as event arguments.
            HostObject application = new HostObject("Application", typeof(AppEvents));
            HostObject sheet = new HostObject("Sheet1", typeof(DocEvents));
            HostObject book = new HostObject("Book1");
            HostObject window = new HostObject("Book1:1");
            HostObject range = new HostObject("$A$1:$B$2");

            AppEvents_Event appEvents = CreateProvider<AppEvents_Event>(application);
            DocEvents_Event sheetEvents = CreateProvider<DocEvents_Event>(sheet);
            Console.WriteLine("Providers: {0} for {1}, {2} for {3}",
                appEvents.GetType().Name, application, sheetEvents.GetType().Name, sheet);

            Console.WriteLine();
            Console.WriteLine("Application events:");
            // Each handler is kept in a local so that the very same delegate instance can be
            // passed to the removal calls further down, because a new lambda would not compare
            // equal and so would remove nothing.
            AppEvents_NewWorkbookEventHandler newWorkbook =
                wb => Console.WriteLine("  NewWorkbook: Wb={0}", wb);
            AppEvents_SheetChangeEventHandler sheetChange =
                (sh, target) => Console.WriteLine("  SheetChange: Sh={0} Target={1}", sh, target);
            AppEvents_WindowActivateEventHandler windowActivate =
                (wb, wn) => Console.WriteLine("  WindowActivate: Wb={0} Wn={1}", wb, wn);
            AppEvents_WorkbookBeforeCloseEventHandler beforeClose = (Workbook wb, ref bool cancel) =>
            {
                Console.WriteLine("  WorkbookBeforeClose: Wb={0} Cancel={1}; the handler cancels it", wb, cancel);
                cancel = true;
            };
            appEvents.NewWorkbook += newWorkbook;
            appEvents.SheetChange += sheetChange;
            appEvents.WindowActivate += windowActivate;
            appEvents.WorkbookBeforeClose += beforeClose;
            Console.WriteLine("  {0} sinks advised after {1} connection point lookup(s)",
                application.Sinks(typeof(AppEvents)).Length, application.Lookups);
            // Each Raise names an AppEvents method and passes that method's arguments in its
            // parameter order: NewWorkbook(Wb), SheetChange(Sh, Target), WindowActivate(Wb, Wn)
            // and WorkbookBeforeClose(Wb, ref Cancel).
            application.Raise("NewWorkbook", book);
            application.Raise("SheetChange", sheet, range);
            application.Raise("WindowActivate", book, window);
            // Cancel goes in as false at index 1, and the returned array is read at that same
            // index.
            object[] close = application.Raise("WorkbookBeforeClose", book, false);
            // The cast requires close[1] to hold a bool, and the text reads cancelled only when
            // that slot is true.
            Console.WriteLine("  The host sees the close of {0} {1}", book, (bool)close[1] ? "cancelled" : "go ahead");

            Console.WriteLine();
            Console.WriteLine("Sheet events:");
            DocEvents_ChangeEventHandler change = target => Console.WriteLine("  Change: Target={0}", target);
            DocEvents_CalculateEventHandler calculate = () => Console.WriteLine("  Calculate");
            DocEvents_BeforeDoubleClickEventHandler doubleClick = (Range target, ref bool cancel) =>
                Console.WriteLine("  BeforeDoubleClick: Target={0} Cancel={1}", target, cancel);
            // The sheet handlers are attached through add_ methods in place of +=, and each
            // delegate is kept for the later remove_ call or Dispose step.
            sheetEvents.add_Change(change);
            sheetEvents.add_Calculate(calculate);
            sheetEvents.add_BeforeDoubleClick(doubleClick);
            sheet.Raise("Change", range);
            sheet.Raise("Calculate");
            object[] click = sheet.Raise("BeforeDoubleClick", range, false);
            Console.WriteLine("  The host sees the double click {0}", (bool)click[1] ? "cancelled" : "go ahead");

            Console.WriteLine();
            Console.WriteLine("Removing the handlers:");
            // Three of the four handlers are removed first, so the next printout shows the state
            // while only beforeClose is still attached. The check after it repeats this with no
            // handlers left.
            appEvents.NewWorkbook -= newWorkbook;
            appEvents.SheetChange -= sheetChange;
            appEvents.WindowActivate -= windowActivate;
            Console.WriteLine("  {0} application sink left, connection point held: {1}",
                application.Sinks(typeof(AppEvents)).Length, application.IsConnected(typeof(AppEvents)));
            appEvents.WorkbookBeforeClose -= beforeClose;
            // With every application handler removed, none of this program's handlers is left to
            // change the Cancel slot passed in as false.
            close = application.Raise("WorkbookBeforeClose", book, false);
            Console.WriteLine("  WorkbookBeforeClose raised again reaches {0} sinks; the host sees it {1}",
                application.Sinks(typeof(AppEvents)).Length, (bool)close[1] ? "cancelled" : "go ahead");
            Console.WriteLine("  Application connection point held: {0}", application.IsConnected(typeof(AppEvents)));
            // Only Change is removed, so raising it next checks that this one handler no longer
            // runs while Calculate and BeforeDoubleClick stay attached.
            sheetEvents.remove_Change(change);
            sheet.Raise("Change", range);
            Console.WriteLine("  Change raised again; {0} sheet sinks left", sheet.Sinks(typeof(DocEvents)).Length);
            ((IDisposable)sheetEvents).Dispose();
            // The sheet provider was disposed while Calculate and BeforeDoubleClick were still
            // attached, so these counts show what Dispose leaves behind without any remove_ call.
            Console.WriteLine("  Sheet provider disposed: {0} sinks left, connection point held: {1}",
                sheet.Sinks(typeof(DocEvents)).Length, sheet.IsConnected(typeof(DocEvents)));
            // The calculate handler was never passed to remove_Calculate, so any output here could
            // only come from a handler that Dispose left in place.
            sheet.Raise("Calculate");
            Console.WriteLine("  Calculate raised again; no handler printed");

            Console.WriteLine();
            Console.WriteLine("Data model and page:");
            ModelColumnNamesStandIn columnNames = new ModelColumnNamesStandIn { Application = application };
            columnNames.Add(new ModelColumnNameStandIn { TableName = "Sales", ColumnName = "Region" });
            columnNames.Add(new ModelColumnNameStandIn { TableName = "Sales", ColumnName = "Amount" });
            // Assigning to the interface type makes the reads below go through the
            // ModelColumnNames members: Count, Application, enumeration, Item and the string
            // indexer.
            ModelColumnNames names = columnNames;
            Console.WriteLine("  ModelColumnNames: Count={0} Application={1}", names.Count, names.Application);
            foreach (ModelColumnName column in names)
            {
                Console.WriteLine("    {0}[{1}]", column.TableName, column.ColumnName);
            }
            // With two columns added, Item(2) selects the second one, Amount, only under 1-based
            // positions.
            Console.WriteLine("  Item(2)={0} this[\"Region\"]={1}", names.Item(2).ColumnName, names["Region"].ColumnName);
            ModelColumnChangesStandIn columnChanges = new ModelColumnChangesStandIn();
            columnChanges.Add(new HostObject("Sales[Amount] renamed"));
            ModelColumnChanges changes = columnChanges;
            // changes[1] on a one-item collection addresses that item only under 1-based
            // positions.
            Console.WriteLine("  ModelColumnChanges: Count={0} [1]={1}", changes.Count, changes[1]);

            ModelConnection connection = new ModelConnectionStandIn();
            connection.CommandText = "SELECT * FROM Sales";
            Console.WriteLine("  ModelConnection: CommandText={0} CommandType={1}", connection.CommandText, connection.CommandType);

            // Each format interface gets its own instance, so setting DecimalPlaces to 2 on
            // currency and to 1 on percentage does not overwrite either value.
            ModelFormatCurrency currency = new ModelFormatStandIn();
            currency.Symbol = "EUR";
            currency.DecimalPlaces = 2;
            ModelFormatPercentageNumber percentage = new ModelFormatStandIn();
            percentage.UseThousandSeparator = true;
            percentage.DecimalPlaces = 1;
            ModelFormatDate date = new ModelFormatStandIn();
            date.FormatString = "yyyy-mm-dd";
            Console.WriteLine("  ModelFormatCurrency: Symbol={0} DecimalPlaces={1}", currency.Symbol, currency.DecimalPlaces);
            Console.WriteLine("  ModelFormatPercentageNumber: UseThousandSeparator={0} DecimalPlaces={1}",
                percentage.UseThousandSeparator, percentage.DecimalPlaces);
            Console.WriteLine("  ModelFormatDate: FormatString={0}", date.FormatString);

            // RightFooter is not set in the initializer, so it is tested for null before calling
            // ToString, which would otherwise throw NullReferenceException, and (none) is printed
            // instead.
            Page page = new PageStandIn { LeftHeader = new HostObject("&D"), CenterFooter = new HostObject("Page &P") };
            Console.WriteLine("  Page: LeftHeader={0} CenterFooter={1} RightFooter={2}",
                page.LeftHeader, page.CenterFooter, page.RightFooter == null ? "(none)" : page.RightFooter.ToString());

            Console.WriteLine();
            Console.WriteLine("A provider for an object that is no connection point container:");
            try
            {
                // The model format object is passed where a host object is expected, and only
                // InvalidCastException is caught, so any other failure from the constructor ends
                // Main.
                CreateProvider<AppEvents_Event>(currency);
            }
            catch (InvalidCastException e)
            {
                Console.WriteLine("  InvalidCastException: {0}", e.Message);
            }
            Console.WriteLine("Done.");
        }
    }
}
