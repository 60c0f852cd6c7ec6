// Stand-in for the device calendar (Dbasic.Email): a PimCollection is kept in a plain text file
// in the program's folder, named after the collection ("Appointments.txt"), one appointment a
// line with its fields separated by tabs, so it lasts between runs as a device calendar does.
using System;
using System.Collections.Generic;
using System.IO;

namespace Dbasic.Email
{
    public class PimCollection
    {
        string file;
        public PimCollection(string name)
        {
            file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + ".txt");
        }
        List<string> Items()
        {
            return new List<string>(File.Exists(file) ? File.ReadAllLines(file) : new string[0]);
        }
        /// <summary>
        /// Index of the first item whose field equals value, else -1.
        /// </summary>
        public int FindItem(string field, string value)
        {
            List<string> items = Items();
            int column = Array.IndexOf(Appointment.Fields, field);
            return items.FindIndex(delegate (string item) { return item.Split('\t')[column] == value; });
        }
        public void RemoveItem(int index)
        {
            List<string> items = Items();
            items.RemoveAt(index);
            File.WriteAllLines(file, items.ToArray());
        }
        public void AddItem(string item)
        {
            File.AppendAllText(file, item + Environment.NewLine);
        }
    }

    public class Appointment
    {
        /// <summary>
        /// The columns of a line in the calendar file.
        /// </summary>
        internal static readonly string[] Fields = { "Start", "Duration", "ReminderSet", "ReminderMinutesBeforeStart", "Categories", "Subject" };
        public string Subject;
        public int Duration;
        public int ReminderMinutesBeforeStart;
        public string Categories;
        public bool ReminderSet;
        /// <summary>
        /// Ticks.
        /// </summary>
        public long Start;
        public void CreateNew()
        {
            Subject = "";
            Duration = 0;
            ReminderMinutesBeforeStart = 0;
            Categories = "";
            ReminderSet = false;
            Start = DateTime.Now.Ticks;
        }
        /// <summary>
        /// The appointment as a line of the calendar file, its start as MM/dd/yyyy HH:mm.
        /// </summary>
        public string Value
        {
            get { return string.Join("\t", new DateTime(Start).ToString("MM/dd/yyyy HH:mm", b4p.cul), Duration, ReminderSet, ReminderMinutesBeforeStart, Categories, Subject); }
        }
    }
}
