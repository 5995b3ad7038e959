namespace Erato {
    public partial class Ribbon_Form : System.Windows.Forms.Form {

        private void ribbonButton18_Click(object sender, System.EventArgs e) {
            ribbonButton19.Checked = false;
            type = 1;
            callincip(0);
        }

        private void ribbonButton19_Click(object sender, System.EventArgs e) {
            ribbonButton18.Checked = false;
            type = 0;
            callincip(0);
        }
        private void ribbonButton16_Click(object sender, System.EventArgs e) {
            if (current_score - 3 < 0)
                return;
            else
                redraw(current_score - 3);
        }

        private void ribbonButton17_Click(object sender, System.EventArgs e) {
            if (current_score + 3 > total_measure / 3 + 1)
                return;
            else
                redraw(current_score + 3);
        }

        private void redraw(int number) {
            incipitViewer1.Visible = true;
            incipitViewer2.Visible = true;
            incipitViewer3.Visible = true;
            int size;
            if (total_measure % 3 == 0)
                size = total_measure / 3;
            else
                size = total_measure / 3 + 1;
            current_score = number;
            if (type == 0) {
                incipitViewer1.LoadFromXmlString(display_score[number]);
                if (number + 2 < size)
                    incipitViewer2.LoadFromXmlString(display_score[number + 1]);
                else
                    incipitViewer2.Visible = false;
                if (number + 3 < size)
                    incipitViewer3.LoadFromXmlString(display_score[number + 2]);
                else
                    incipitViewer3.Visible = false;
            }
            else {
                incipitViewer1.LoadFromXmlString(display_score2[number]);
                if (number + 2 < size)
                    incipitViewer2.LoadFromXmlString(display_score2[number + 1]);
                else
                    incipitViewer2.Visible = false;
                if (number + 3 < size)
                    incipitViewer3.LoadFromXmlString(display_score2[number + 2]);
                else
                    incipitViewer3.Visible = false;
            }
        }


        private void ribbonOrbOptionButton1_Click(object sender, System.EventArgs e) {
            AboutBox1 form = new AboutBox1();
            form.ShowDialog();
        }

        private void Ribbon_Form_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e) {
            CloseWaveOut();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
