/*
 * Carries a job number, a fix-point flag and a new-job name as plain read/write properties; Clone
 * copies all three into a new instance.
 */
namespace ConstructionDataManager.JobPick {
    public class JobPickData {
        private int jobNumber;
        private bool fixPoint = false;
        private string newJob = null;

        public JobPickData() {
        }

        /// <summary>
        /// Returns object, so callers cast back to JobPickData; the copy shares the same newJob
        /// string.
        /// </summary>
        public object Clone() {
            JobPickData clone = new JobPickData();
            clone.jobNumber = this.jobNumber;
            clone.fixPoint = this.fixPoint;
            clone.newJob = this.newJob;
            return clone;
        }

        public int JobNumber {
            get {
                return this.jobNumber;
            }
            set {
                this.jobNumber = value;
            }
        }

        public bool FixPoint {
            get {
                return this.fixPoint;
            }
            set {
                this.fixPoint = value;
            }
        }

        public string NewJob {
            get {
                return this.newJob;
            }
            set {
                this.newJob = value;
            }
        }
    }
}
