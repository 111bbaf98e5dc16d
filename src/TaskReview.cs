namespace TaskReview2013
{
    /// <summary>
    /// The Task Review window, as the add-in's buttons open it.
    /// </summary>
    public interface TaskReview
    {
        void Show();
    }

    /// <summary>
    /// A non-modal window that lists the running Project's active project's tasks, one row each
    /// in their order, with ID, Name, Start, Finish and % Complete. Blank rows are skipped.
    /// </summary>
    public class TaskReviewClass : System.Windows.Forms.Form, TaskReview
    {
        public TaskReviewClass()
        {
            System.Windows.Forms.ListView list = new System.Windows.Forms.ListView();
            list.Dock = System.Windows.Forms.DockStyle.Fill;
            list.View = System.Windows.Forms.View.Details;
            list.FullRowSelect = true;
            foreach (string column in new string[] { "ID", "Name", "Start", "Finish", "% Complete" })
            {
                list.Columns.Add(column);
            }
            foreach (MSProject.Task task in new MSProject.ApplicationClass().ActiveProject.Tasks)
            {
                if ((task != null))
                {
                    list.Items.Add(new System.Windows.Forms.ListViewItem(new string[] { task.ID.ToString(), task.Name, task.Start.ToString("g"), task.Finish.ToString("g"), task.PercentComplete + "%" }));
                }
            }
            list.AutoResizeColumns(System.Windows.Forms.ColumnHeaderAutoResizeStyle.HeaderSize);
            this.Controls.Add(list);
            this.Text = "Task Review";
            this.Width = 480;
        }
    }
}
