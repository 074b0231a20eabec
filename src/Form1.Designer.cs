namespace HtmlView
{
    partial class Form1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.label1 = new System.Windows.Forms.Label();
            this.WebUrl = new System.Windows.Forms.TextBox();
            this.BrowseWeb = new System.Windows.Forms.Button();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.label2 = new System.Windows.Forms.Label();
            this.HtmListView = new System.Windows.Forms.ListView();
            this.Count = new System.Windows.Forms.ColumnHeader();
            this.Id = new System.Windows.Forms.ColumnHeader();
            this.Names = new System.Windows.Forms.ColumnHeader();
            this.OuterHtml = new System.Windows.Forms.ColumnHeader();
            this.OuterText = new System.Windows.Forms.ColumnHeader();
            this.label3 = new System.Windows.Forms.Label();
            this.GetElement = new System.Windows.Forms.Button();
            this.ElementView = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.TxtKey = new System.Windows.Forms.TextBox();
            this.TxtVal = new System.Windows.Forms.TextBox();
            this.FindKey = new System.Windows.Forms.Button();
            this.FindElement = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "网站地址:";
            // 
            // WebUrl
            // 
            this.WebUrl.Location = new System.Drawing.Point(93, 18);
            this.WebUrl.Name = "WebUrl";
            this.WebUrl.Size = new System.Drawing.Size(1137, 21);
            this.WebUrl.TabIndex = 1;
            // 
            // BrowseWeb
            // 
            this.BrowseWeb.Location = new System.Drawing.Point(1249, 15);
            this.BrowseWeb.Name = "BrowseWeb";
            this.BrowseWeb.Size = new System.Drawing.Size(75, 23);
            this.BrowseWeb.TabIndex = 2;
            this.BrowseWeb.Text = "浏览";
            this.BrowseWeb.UseVisualStyleBackColor = true;
            this.BrowseWeb.Click += new System.EventHandler(this.BrowseWeb_Click);
            // 
            // webBrowser
            // 
            this.webBrowser.Location = new System.Drawing.Point(93, 45);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(1137, 330);
            this.webBrowser.TabIndex = 3;
            this.webBrowser.StatusTextChanged += new System.EventHandler(this.webBrowser_StatusTextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(34, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "网站显示:";
            // 
            // HtmListView
            // 
            this.HtmListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Count,
            this.Id,
            this.Names,
            this.OuterHtml,
            this.OuterText});
            this.HtmListView.FullRowSelect = true;
            this.HtmListView.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.HtmListView.Location = new System.Drawing.Point(93, 409);
            this.HtmListView.Name = "HtmListView";
            this.HtmListView.Size = new System.Drawing.Size(1137, 229);
            this.HtmListView.TabIndex = 5;
            this.HtmListView.UseCompatibleStateImageBehavior = false;
            this.HtmListView.View = System.Windows.Forms.View.Details;
            this.HtmListView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HtmListView_MouseClick);
            // 
            // Count
            // 
            this.Count.Text = "";
            this.Count.Width = 40;
            // 
            // Id
            // 
            this.Id.Text = "Id";
            this.Id.Width = 150;
            // 
            // Names
            // 
            this.Names.Text = "Names";
            this.Names.Width = 180;
            // 
            // OuterHtml
            // 
            this.OuterHtml.Text = "OuterHtml";
            this.OuterHtml.Width = 400;
            // 
            // OuterText
            // 
            this.OuterText.Text = "OuterText";
            this.OuterText.Width = 344;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(34, 409);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "元素列表:";
            // 
            // GetElement
            // 
            this.GetElement.Location = new System.Drawing.Point(1249, 411);
            this.GetElement.Name = "GetElement";
            this.GetElement.Size = new System.Drawing.Size(75, 23);
            this.GetElement.TabIndex = 7;
            this.GetElement.Text = "获取元素";
            this.GetElement.UseVisualStyleBackColor = true;
            this.GetElement.Click += new System.EventHandler(this.GetElement_Click);
            // 
            // ElementView
            // 
            this.ElementView.Location = new System.Drawing.Point(1249, 451);
            this.ElementView.Name = "ElementView";
            this.ElementView.Size = new System.Drawing.Size(75, 23);
            this.ElementView.TabIndex = 8;
            this.ElementView.Text = "查看源码";
            this.ElementView.UseVisualStyleBackColor = true;
            this.ElementView.Click += new System.EventHandler(this.ElementView_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(34, 385);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "查找文字:";
            // 
            // TxtKey
            // 
            this.TxtKey.Location = new System.Drawing.Point(93, 382);
            this.TxtKey.Name = "TxtKey";
            this.TxtKey.Size = new System.Drawing.Size(1137, 21);
            this.TxtKey.TabIndex = 10;
            // 
            // TxtVal
            // 
            this.TxtVal.Location = new System.Drawing.Point(93, 643);
            this.TxtVal.Multiline = true;
            this.TxtVal.Name = "TxtVal";
            this.TxtVal.ReadOnly = true;
            this.TxtVal.Size = new System.Drawing.Size(1137, 52);
            this.TxtVal.TabIndex = 11;
            // 
            // FindKey
            // 
            this.FindKey.Location = new System.Drawing.Point(1249, 542);
            this.FindKey.Name = "FindKey";
            this.FindKey.Size = new System.Drawing.Size(75, 23);
            this.FindKey.TabIndex = 12;
            this.FindKey.Text = "查找文字";
            this.FindKey.UseVisualStyleBackColor = true;
            this.FindKey.Click += new System.EventHandler(this.FindKey_Click);
            // 
            // FindElement
            // 
            this.FindElement.Location = new System.Drawing.Point(1249, 504);
            this.FindElement.Name = "FindElement";
            this.FindElement.Size = new System.Drawing.Size(75, 23);
            this.FindElement.TabIndex = 13;
            this.FindElement.Text = "查找元素";
            this.FindElement.UseVisualStyleBackColor = true;
            this.FindElement.Click += new System.EventHandler(this.FindElement_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1347, 727);
            this.Controls.Add(this.FindElement);
            this.Controls.Add(this.FindKey);
            this.Controls.Add(this.TxtVal);
            this.Controls.Add(this.TxtKey);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ElementView);
            this.Controls.Add(this.GetElement);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.HtmListView);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.webBrowser);
            this.Controls.Add(this.BrowseWeb);
            this.Controls.Add(this.WebUrl);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "网页元素分析器        By:tallezo";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox WebUrl;
        private System.Windows.Forms.Button BrowseWeb;
        private System.Windows.Forms.WebBrowser webBrowser;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListView HtmListView;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button GetElement;
        private System.Windows.Forms.Button ElementView;
        private System.Windows.Forms.ColumnHeader Id;
        private System.Windows.Forms.ColumnHeader Names;
        private System.Windows.Forms.ColumnHeader OuterHtml;
        private System.Windows.Forms.ColumnHeader OuterText;
        private System.Windows.Forms.ColumnHeader Count;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TxtKey;
        private System.Windows.Forms.TextBox TxtVal;
        private System.Windows.Forms.Button FindKey;
        private System.Windows.Forms.Button FindElement;
    }
}
