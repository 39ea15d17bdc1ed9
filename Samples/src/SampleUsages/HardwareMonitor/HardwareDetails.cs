/*
 * Holds eleven hardware readings as preformatted strings for display in the grid, grouped under
 * CPU usage, physical memory and system categories. Every property carries ReadOnly(true), which
 * marks it read-only in the grid, while the public setters remain available for code to store new
 * readings.
 */
using System;
using System.ComponentModel;

namespace Samples.SampleUsages.HardwareMonitor
{
    public class HardwareDetails
    {
        /// <summary>
        /// One field per processor; the four CPU rows are fixed and not sized to the machine.
        /// </summary>
        private string cpu1;
        private string cpu2;
        private string cpu3;
        private string cpu4;

        /// <summary>
        /// DisplayName replaces Cpu1 with the spaced label "CPU 1"; the percent unit appears only
        /// in the category heading.
        /// </summary>
        [Category("CPU Usage (%)"), DisplayName("CPU 1"), ReadOnly(true)]
        public string Cpu1
        {
            get
            {
                return cpu1;
            }
            // The setter ignores ReadOnly, which affects only how the grid presents the row; any
            // string, including null, is stored as given.
            set
            {
                cpu1 = value;
            }
        }

        [Category("CPU Usage (%)"), DisplayName("CPU 2"), ReadOnly(true)]
        public string Cpu2
        {
            get
            {
                return cpu2;
            }
            set
            {
                cpu2 = value;
            }
        }

        [Category("CPU Usage (%)"), DisplayName("CPU 3"), ReadOnly(true)]
        public string Cpu3
        {
            get
            {
                return cpu3;
            }
            set
            {
                cpu3 = value;
            }
        }

        [Category("CPU Usage (%)"), DisplayName("CPU 4"), ReadOnly(true)]
        public string Cpu4
        {
            get
            {
                return cpu4;
            }
            set
            {
                cpu4 = value;
            }
        }

        /// <summary>
        /// Each memory and system field is declared next to its property; all fields stay null
        /// until a setter runs.
        /// </summary>
        private string total;

        /// <summary>
        /// With no DisplayName, these rows show the property names Total, Cached, Available and
        /// Free under the megabyte heading.
        /// </summary>
        [Category("Physical Memory (MB)"), ReadOnly(true)]
        public string Total
        {
            get
            {
                return total;
            }
            set
            {
                total = value;
            }
        }

        private string cached;

        [Category("Physical Memory (MB)"), ReadOnly(true)]
        public string Cached
        {
            get
            {
                return cached;
            }
            set
            {
                cached = value;
            }
        }

        private string available;

        [Category("Physical Memory (MB)"), ReadOnly(true)]
        public string Available
        {
            get
            {
                return available;
            }
            set
            {
                available = value;
            }
        }

        private string free;

        [Category("Physical Memory (MB)"), ReadOnly(true)]
        public string Free
        {
            get
            {
                return free;
            }
            set
            {
                free = value;
            }
        }

        private string handles;

        /// <summary>
        /// The System category groups the handle, thread and process counts, which are also stored
        /// as strings.
        /// </summary>
        [Category("System"), ReadOnly(true)]
        public string Handles
        {
            get
            {
                return handles;
            }
            set
            {
                handles = value;
            }
        }

        private string threads;

        [Category("System"), ReadOnly(true)]
        public string Threads
        {
            get
            {
                return threads;
            }
            set
            {
                threads = value;
            }
        }

        private string processes;

        /// <summary>
        /// Like the other ten properties, Processes holds whatever string was last assigned;
        /// nothing in this class computes or refreshes it.
        /// </summary>
        [Category("System"), ReadOnly(true)]
        public string Processes
        {
            get
            {
                return processes;
            }
            set
            {
                processes = value;
            }
        }
    }
}
