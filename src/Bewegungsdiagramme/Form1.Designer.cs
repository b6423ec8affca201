namespace Bewegungsdiagramme;

partial class Form1
{
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        timer1 = new System.Windows.Forms.Timer(components);
        tabControl1 = new System.Windows.Forms.TabControl();
        tabPage1 = new System.Windows.Forms.TabPage();
        picBox = new System.Windows.Forms.PictureBox();
        tabPage2 = new System.Windows.Forms.TabPage();
        tBox = new System.Windows.Forms.TextBox();
        tabPage3 = new System.Windows.Forms.TabPage();
        picBoxDia = new System.Windows.Forms.PictureBox();
        bOriginalWerte = new System.Windows.Forms.Button();
        bGlatt = new System.Windows.Forms.Button();
        numBreite = new System.Windows.Forms.NumericUpDown();
        bReset = new System.Windows.Forms.Button();
        numZeit = new System.Windows.Forms.NumericUpDown();
        label1 = new System.Windows.Forms.Label();
        cGlattA = new System.Windows.Forms.CheckBox();
        tabControl1.SuspendLayout();
        tabPage1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)picBox).BeginInit();
        tabPage2.SuspendLayout();
        tabPage3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)picBoxDia).BeginInit();
        ((System.ComponentModel.ISupportInitialize)numBreite).BeginInit();
        ((System.ComponentModel.ISupportInitialize)numZeit).BeginInit();
        SuspendLayout();
        // 
        // timer1
        // 
        timer1.Tick += timer1_Tick;
        // 
        // tabControl1
        // 
        tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        tabControl1.Controls.Add(tabPage1);
        tabControl1.Controls.Add(tabPage2);
        tabControl1.Controls.Add(tabPage3);
        tabControl1.Location = new System.Drawing.Point(12, 39);
        tabControl1.Name = "tabControl1";
        tabControl1.SelectedIndex = 0;
        tabControl1.Size = new System.Drawing.Size(927, 515);
        tabControl1.TabIndex = 2;
        // 
        // tabPage1
        // 
        tabPage1.Controls.Add(picBox);
        tabPage1.Location = new System.Drawing.Point(4, 24);
        tabPage1.Name = "tabPage1";
        tabPage1.Padding = new System.Windows.Forms.Padding(3);
        tabPage1.Size = new System.Drawing.Size(919, 487);
        tabPage1.TabIndex = 0;
        tabPage1.Text = "Maus-Bewegung Aufzeichnen";
        tabPage1.UseVisualStyleBackColor = true;
        // 
        // picBox
        // 
        picBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        picBox.BackColor = System.Drawing.Color.DimGray;
        picBox.Location = new System.Drawing.Point(6, 6);
        picBox.Name = "picBox";
        picBox.Size = new System.Drawing.Size(907, 475);
        picBox.TabIndex = 1;
        picBox.TabStop = false;
        picBox.MouseDown += picBox_MouseDown;
        picBox.MouseMove += picBox_MouseMove;
        picBox.MouseUp += picBox_MouseUp;
        // 
        // tabPage2
        // 
        tabPage2.Controls.Add(tBox);
        tabPage2.Location = new System.Drawing.Point(4, 24);
        tabPage2.Name = "tabPage2";
        tabPage2.Padding = new System.Windows.Forms.Padding(3);
        tabPage2.Size = new System.Drawing.Size(919, 487);
        tabPage2.TabIndex = 1;
        tabPage2.Text = "Wertetabelle";
        tabPage2.UseVisualStyleBackColor = true;
        // 
        // tBox
        // 
        tBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        tBox.Location = new System.Drawing.Point(6, 35);
        tBox.Multiline = true;
        tBox.Name = "tBox";
        tBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        tBox.Size = new System.Drawing.Size(907, 446);
        tBox.TabIndex = 3;
        // 
        // tabPage3
        // 
        tabPage3.Controls.Add(picBoxDia);
        tabPage3.Location = new System.Drawing.Point(4, 24);
        tabPage3.Name = "tabPage3";
        tabPage3.Size = new System.Drawing.Size(919, 487);
        tabPage3.TabIndex = 2;
        tabPage3.Text = "Diagramme";
        tabPage3.UseVisualStyleBackColor = true;
        // 
        // picBoxDia
        // 
        picBoxDia.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        picBoxDia.Location = new System.Drawing.Point(3, 3);
        picBoxDia.Name = "picBoxDia";
        picBoxDia.Size = new System.Drawing.Size(913, 481);
        picBoxDia.TabIndex = 0;
        picBoxDia.TabStop = false;
        // 
        // bOriginalWerte
        // 
        bOriginalWerte.Location = new System.Drawing.Point(310, 10);
        bOriginalWerte.Name = "bOriginalWerte";
        bOriginalWerte.Size = new System.Drawing.Size(101, 23);
        bOriginalWerte.TabIndex = 10;
        bOriginalWerte.Text = "Originalwerte";
        bOriginalWerte.UseVisualStyleBackColor = true;
        bOriginalWerte.Click += bOriginalWerte_Click;
        // 
        // bGlatt
        // 
        bGlatt.Location = new System.Drawing.Point(506, 10);
        bGlatt.Name = "bGlatt";
        bGlatt.Size = new System.Drawing.Size(75, 23);
        bGlatt.TabIndex = 9;
        bGlatt.Text = "Glätten";
        bGlatt.UseVisualStyleBackColor = true;
        bGlatt.Click += bGlatt_Click;
        // 
        // numBreite
        // 
        numBreite.Location = new System.Drawing.Point(438, 10);
        numBreite.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
        numBreite.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
        numBreite.Name = "numBreite";
        numBreite.Size = new System.Drawing.Size(62, 23);
        numBreite.TabIndex = 8;
        numBreite.Value = new decimal(new int[] { 4, 0, 0, 0 });
        // 
        // bReset
        // 
        bReset.Location = new System.Drawing.Point(12, 10);
        bReset.Name = "bReset";
        bReset.Size = new System.Drawing.Size(75, 23);
        bReset.TabIndex = 7;
        bReset.Text = "RESET";
        bReset.UseVisualStyleBackColor = true;
        bReset.Click += bReset_Click;
        // 
        // numZeit
        // 
        numZeit.Increment = new decimal(new int[] { 5, 0, 0, 0 });
        numZeit.Location = new System.Drawing.Point(93, 10);
        numZeit.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
        numZeit.Name = "numZeit";
        numZeit.Size = new System.Drawing.Size(63, 23);
        numZeit.TabIndex = 11;
        numZeit.Value = new decimal(new int[] { 20, 0, 0, 0 });
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(162, 14);
        label1.Name = "label1";
        label1.Size = new System.Drawing.Size(123, 15);
        label1.TabIndex = 12;
        label1.Text = "ms pro Messwert (ca.)";
        // 
        // cGlattA
        // 
        cGlattA.AutoSize = true;
        cGlattA.Location = new System.Drawing.Point(587, 13);
        cGlattA.Name = "cGlattA";
        cGlattA.Size = new System.Drawing.Size(205, 19);
        cGlattA.TabIndex = 13;
        cGlattA.Text = "Beschleunigungen separat glätten";
        cGlattA.UseVisualStyleBackColor = true;
        // 
        // Form1
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Font = new System.Drawing.Font("Segoe UI", 9F);
        ClientSize = new System.Drawing.Size(951, 566);
        Controls.Add(cGlattA);
        Controls.Add(label1);
        Controls.Add(numZeit);
        Controls.Add(bOriginalWerte);
        Controls.Add(bGlatt);
        Controls.Add(numBreite);
        Controls.Add(bReset);
        Controls.Add(tabControl1);
        Name = "Form1";
        Text = "IO Bewegungsdiagramme mit der Maus";
        Resize += Form1_Resize;
        tabControl1.ResumeLayout(false);
        tabPage1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)picBox).EndInit();
        tabPage2.ResumeLayout(false);
        tabPage2.PerformLayout();
        tabPage3.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)picBoxDia).EndInit();
        ((System.ComponentModel.ISupportInitialize)numBreite).EndInit();
        ((System.ComponentModel.ISupportInitialize)numZeit).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }



    #endregion

    private System.Windows.Forms.Timer timer1;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.PictureBox picBox;
    private System.Windows.Forms.TabPage tabPage2;
    private System.Windows.Forms.TextBox tBox;
    private System.Windows.Forms.TabPage tabPage3;
    private System.Windows.Forms.PictureBox picBoxDia;
    private System.Windows.Forms.Button bOriginalWerte;
    private System.Windows.Forms.Button bGlatt;
    private System.Windows.Forms.NumericUpDown numBreite;
    private System.Windows.Forms.Button bReset;
    private System.Windows.Forms.NumericUpDown numZeit;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.CheckBox cGlattA;
}
