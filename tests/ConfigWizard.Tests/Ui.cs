using System;
using System.Linq;
using System.Windows.Forms;

namespace ConfigWizard.Tests
{
    /// <summary>
    /// Finds the designer's named controls and clicks buttons as a user would.
    /// </summary>
    static class Ui
    {
        public const string Code = "00-11-22-33-44-55-66-77-88-99-AA-BB-CC-DD-EE-FF";

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static bool Shows(Control root, string name)
        {
            return root.Controls.Find(name, true).Length == 1;
        }

        public static void Click(Control root, string name)
        {
            Find<Button>(root, name).PerformClick();
        }

        /// <summary>
        /// Adds a master command at the end of the list, as the master page does.
        /// </summary>
        public static MasterCmd Add(DataContainer config, string name, int station, RegType type, int from, int size, DataFlow flow, SWAP swap)
        {
            MasterCmd mc = new MasterCmd(Guid.NewGuid());
            mc.Name = name;
            mc.Index = config.CollectionMasterCommand.Count + 1;
            mc.Station = station;
            mc.RegisterType = type;
            mc.From = from;
            mc.Size = size;
            mc.DataDirection = flow;
            mc.Swap = swap;
            config.CollectionMasterCommand.Add(mc.id, mc);
            return mc;
        }

        /// <summary>
        /// Puts a page on a shown form, so that its buttons can be clicked.
        /// </summary>
        public static T Host<T>(T page) where T : Control
        {
            Form form = new Form();
            form.Controls.Add(page);
            form.Show();
            return page;
        }
    }
}
