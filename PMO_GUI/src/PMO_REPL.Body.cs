using System;
using Microsoft.Office.Interop.Word;

namespace PMO_GUI
{
    public partial class PMO_REPL
    {
        /// <summary>
        /// Fills the labels of the document's body: each label found gets its value after it, e.g.
        /// "Version:" becomes "Version: 1.0". Only the first occurrence of a label is filled, so a
        /// label that another one contains ("Date:" in "Meeting Date:") must come first in the text.
        /// The reporting period is the date twice ("  MM.dd.yyyy - MM.dd.yyyy"), as PMO_DM finds it.
        /// </summary>
        private void replBody(Document Wd)
        {
            string[] meet = (atendData + "|||").Split('|');
            string[] labels = { "Project Name:", "Project Code:", "Project Manager:", "Version:", "Date:", "Reporting Period:",
                                "Prepared By:", "Email:", "Phone:", "Fax    :", "Distribution List:", "Meeting:", "Location:",
                                "Time:", "Meeting Date:", "Attendees:" };
            string[] values = { selectedProj, compCode + "_" + projCode, projManager, artVers, artDate, " " + artDate + " - " + artDate,
                                artData.AuthorName, artData.AuthorEmail, artData.AuthorPhone, artData.AuthorFax, distrList, meet[0], meet[1],
                                meet[2], meet[3], atendList.Replace("|;", "; ").TrimEnd('|').Replace("|", ", ") };
            for (int i = 0; i < labels.Length; i++)
            {
                object label = labels[i];
                object filled = labels[i] + " " + values[i];
                Wd.Content.Find.Execute(ref label, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref filled, ref replOne, ref missing, ref missing, ref missing, ref missing);
            }
        }
    }
}
