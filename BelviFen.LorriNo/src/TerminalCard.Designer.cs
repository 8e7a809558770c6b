using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelviFen.LorriNo
{
    partial class TerminalCard
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.SkinBarSubItem skinBarSubItem1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barBtnSyncTime;
        private DevExpress.XtraBars.BarButtonItem barBtnSyncData;
        private DevExpress.XtraBars.BarButtonItem barBtnDisconnect;
        private DevExpress.XtraBars.BarButtonItem barBtnDownloadLog;
        private DevExpress.XtraBars.BarButtonItem barBtnDownloadPhoto;
        private DevExpress.XtraBars.BarButtonItem barBtnDisable;
        private DevExpress.XtraBars.BarButtonItem barBtnEnable;
        private DevExpress.XtraBars.BarButtonItem barBtnOpenDoor;
        private DevExpress.XtraBars.BarButtonItem barBtnReboot;
        private DevExpress.XtraBars.BarButtonItem barBtnPowerOff;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem barBtnConnect;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private Panel pnlEmpty;
        private Panel pnlImage;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private Panel pnlTop;
        private DevExpress.XtraEditors.LabelControl valTerminalName;
        private DevExpress.XtraEditors.PictureEdit picTool;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private Panel panel1;
        private DevExpress.XtraBars.BarSubItem barTerCardBase;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private Panel panel2;
        private Panel pnlArea;
        private DevExpress.XtraEditors.LabelControl valDeviceArea;
        private DevExpress.XtraEditors.LabelControl lblTerCardArea;
        private Panel pnlAttenLogs;
        private DevExpress.XtraEditors.LabelControl valAttLogs;
        private DevExpress.XtraEditors.LabelControl lblTerCardPunches;
        private Panel pnlFaceCapacity;
        private DevExpress.XtraEditors.LabelControl valFaceCapacity;
        private DevExpress.XtraEditors.LabelControl lblTerCardFaces;
        private Panel pnlFPCapacity;
        private DevExpress.XtraEditors.LabelControl valFPCapacity;
        private DevExpress.XtraEditors.LabelControl lblTerCardFP;
        private Panel pnlUserCapacity;
        private DevExpress.XtraEditors.LabelControl valUserCapacity;
        private DevExpress.XtraEditors.LabelControl lblTerCardUsers;
        private Panel pnlIPAddress;
        private DevExpress.XtraEditors.LabelControl valIpAddress;
        private DevExpress.XtraEditors.LabelControl lblTerCardIP;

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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerminalCard));
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.skinBarSubItem1 = new DevExpress.XtraBars.SkinBarSubItem();
            this.barTerCardBase = new DevExpress.XtraBars.BarSubItem();
            this.barBtnEnable = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnDisable = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnConnect = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnDisconnect = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnReboot = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnPowerOff = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSyncTime = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSyncData = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnDownloadLog = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnDownloadPhoto = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnOpenDoor = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlArea = new System.Windows.Forms.Panel();
            this.valDeviceArea = new DevExpress.XtraEditors.LabelControl();
            this.lblTerCardArea = new DevExpress.XtraEditors.LabelControl();
            this.pnlAttenLogs = new System.Windows.Forms.Panel();
            this.valAttLogs = new DevExpress.XtraEditors.LabelControl();
            this.lblTerCardPunches = new DevExpress.XtraEditors.LabelControl();
            this.pnlFaceCapacity = new System.Windows.Forms.Panel();
            this.valFaceCapacity = new DevExpress.XtraEditors.LabelControl();
            this.lblTerCardFaces = new DevExpress.XtraEditors.LabelControl();
            this.pnlFPCapacity = new System.Windows.Forms.Panel();
            this.valFPCapacity = new DevExpress.XtraEditors.LabelControl();
            this.lblTerCardFP = new DevExpress.XtraEditors.LabelControl();
            this.pnlUserCapacity = new System.Windows.Forms.Panel();
            this.valUserCapacity = new DevExpress.XtraEditors.LabelControl();
            this.lblTerCardUsers = new DevExpress.XtraEditors.LabelControl();
            this.pnlIPAddress = new System.Windows.Forms.Panel();
            this.valIpAddress = new DevExpress.XtraEditors.LabelControl();
            this.lblTerCardIP = new DevExpress.XtraEditors.LabelControl();
            this.pnlEmpty = new System.Windows.Forms.Panel();
            this.pnlImage = new System.Windows.Forms.Panel();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picTool = new DevExpress.XtraEditors.PictureEdit();
            this.valTerminalName = new DevExpress.XtraEditors.LabelControl();

            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();

            this.panel2.SuspendLayout();
            this.pnlArea.SuspendLayout();
            this.pnlAttenLogs.SuspendLayout();
            this.pnlFaceCapacity.SuspendLayout();
            this.pnlFPCapacity.SuspendLayout();
            this.pnlUserCapacity.SuspendLayout();
            this.pnlIPAddress.SuspendLayout();
            this.pnlImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTool.Properties)).BeginInit();
            this.SuspendLayout();

            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.skinBarSubItem1, false),
            new DevExpress.XtraBars.LinkPersistInfo(this.barTerCardBase),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnSyncTime, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSyncData),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnDownloadLog),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnDownloadPhoto),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnOpenDoor)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // skinBarSubItem1
            // 
            this.skinBarSubItem1.Caption = "Skin";
            this.skinBarSubItem1.Id = 1;
            this.skinBarSubItem1.Name = "skinBarSubItem1";
            // 
            // barTerCardBase
            // 
            this.barTerCardBase.Caption = "Base";
            this.barTerCardBase.Id = 16;
            this.barTerCardBase.ImageIndex = 0;
            this.barTerCardBase.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnEnable),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnDisable),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnConnect),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnDisconnect),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnReboot),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnPowerOff)});
            this.barTerCardBase.Name = "barTerCardBase";
            // 
            // barBtnEnable
            // 
            this.barBtnEnable.Caption = "Enable";
            this.barBtnEnable.Id = 9;
            this.barBtnEnable.ImageIndex = 6;
            this.barBtnEnable.Name = "barBtnEnable";
            this.barBtnEnable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnEnable_ItemClick);
            // 
            // barBtnDisable
            // 
            this.barBtnDisable.Caption = "Disable";
            this.barBtnDisable.Id = 8;
            this.barBtnDisable.ImageIndex = 2;
            this.barBtnDisable.Name = "barBtnDisable";
            this.barBtnDisable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnDisable_ItemClick);
            // 
            // barBtnConnect
            // 
            this.barBtnConnect.Caption = "Connect";
            this.barBtnConnect.Id = 13;
            this.barBtnConnect.ImageIndex = 1;
            this.barBtnConnect.Name = "barBtnConnect";
            this.barBtnConnect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnConnect_ItemClick);
            // 
            // barBtnDisconnect
            // 
            this.barBtnDisconnect.Caption = "Disconnect";
            this.barBtnDisconnect.Id = 6;
            this.barBtnDisconnect.ImageIndex = 3;
            this.barBtnDisconnect.Name = "barBtnDisconnect";
            this.barBtnDisconnect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnDisconnect_ItemClick);
            // 
            // barBtnReboot
            // 
            this.barBtnReboot.Caption = "Reboot";
            this.barBtnReboot.Id = 11;
            this.barBtnReboot.ImageIndex = 9;
            this.barBtnReboot.Name = "barBtnReboot";
            this.barBtnReboot.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnReboot_ItemClick);
            // 
            // barBtnPowerOff
            // 
            this.barBtnPowerOff.Caption = "Power Off";
            this.barBtnPowerOff.Id = 12;
            this.barBtnPowerOff.ImageIndex = 8;
            this.barBtnPowerOff.Name = "barBtnPowerOff";
            this.barBtnPowerOff.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnPowerOff_ItemClick);
            // 
            // barBtnSyncTime
            // 
            this.barBtnSyncTime.Caption = "Sycn Time";
            this.barBtnSyncTime.Id = 2;
            this.barBtnSyncTime.ImageIndex = 10;
            this.barBtnSyncTime.Name = "barBtnSyncTime";
            this.barBtnSyncTime.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSyncTime_ItemClick);
            // 
            // barBtnSyncData
            // 
            this.barBtnSyncData.Caption = "Sync Data";
            this.barBtnSyncData.Id = 3;
            this.barBtnSyncData.ImageIndex = 11;
            this.barBtnSyncData.Name = "barBtnSyncData";
            this.barBtnSyncData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSyncData_ItemClick);
            // 
            // barBtnDownloadLog
            // 
            this.barBtnDownloadLog.Caption = "Download log";
            this.barBtnDownloadLog.Id = 4;
            this.barBtnDownloadLog.ImageIndex = 4;
            this.barBtnDownloadLog.Name = "barBtnDownloadLog";
            this.barBtnDownloadLog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnDownloadLog_ItemClick);
            // 
            // barBtnDownloadPhoto
            // 
            this.barBtnDownloadPhoto.Caption = "Download att Photo";
            this.barBtnDownloadPhoto.Id = 7;
            this.barBtnDownloadPhoto.ImageIndex = 5;
            this.barBtnDownloadPhoto.Name = "barBtnDownloadPhoto";
            this.barBtnDownloadPhoto.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnDownloadPhoto_ItemClick);
            // 
            // barBtnOpenDoor
            // 
            this.barBtnOpenDoor.Caption = "Open Door";
            this.barBtnOpenDoor.Id = 10;
            this.barBtnOpenDoor.ImageIndex = 7;
            this.barBtnOpenDoor.Name = "barBtnOpenDoor";
            this.barBtnOpenDoor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnOpenDoor_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSubItem1,
            this.skinBarSubItem1,
            this.barBtnSyncTime,
            this.barBtnSyncData,
            this.barBtnDownloadLog,
            this.barButtonItem4,
            this.barBtnDisconnect,
            this.barBtnDownloadPhoto,
            this.barBtnDisable,
            this.barBtnEnable,
            this.barBtnOpenDoor,
            this.barBtnReboot,
            this.barBtnPowerOff,
            this.barBtnConnect,
            this.barSubItem2,
            this.barButtonItem1,
            this.barTerCardBase});
            this.barManager1.MaxItemId = 17;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(200,0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 210);
            this.barDockControlBottom.Size = new System.Drawing.Size(200,0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0,210);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(200, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0,210);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "IconBase.png");
            this.imageCollection1.Images.SetKeyName(1, "IconConnnect.png");
            this.imageCollection1.Images.SetKeyName(2, "IconDisable.png");
            this.imageCollection1.Images.SetKeyName(3, "IconDisconnect.png");
            this.imageCollection1.Images.SetKeyName(4, "IconDownloadLog.png");
            this.imageCollection1.Images.SetKeyName(5, "IconDownloadPhoto.png");
            this.imageCollection1.Images.SetKeyName(6, "IconEnable.png");
            this.imageCollection1.Images.SetKeyName(7, "IconOpenDoor.png");
            this.imageCollection1.Images.SetKeyName(8, "IconPowerOff.png");
            this.imageCollection1.Images.SetKeyName(9, "IconRestart.png");
            this.imageCollection1.Images.SetKeyName(10, "IconSyncTime.png");
            this.imageCollection1.Images.SetKeyName(11, "IconDataSync.png");
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "barSubItem1";
            this.barSubItem1.Id = 0;
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "barButtonItem4";
            this.barButtonItem4.Id = 5;
            this.barButtonItem4.Name = "barButtonItem4";
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = "Base";
            this.barSubItem2.Id = 14;
            this.barSubItem2.ImageIndex = 0;
            this.barSubItem2.Name = "barSubItem2";
            // 
            // barButtonItem1            
            // 
            this.barButtonItem1.Id = 15;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl1.Appearance.Options.UseBackColor = true;

            this.panelControl1.Controls.Add(this.panel2);
            this.panelControl1.Controls.Add(this.pnlEmpty);
            this.panelControl1.Controls.Add(this.pnlImage);
            this.panelControl1.Controls.Add(this.pnlTop);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(200, 210);
            this.panelControl1.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pnlArea);
            this.panel2.Controls.Add(this.pnlAttenLogs);
            this.panel2.Controls.Add(this.pnlFaceCapacity);
            this.panel2.Controls.Add(this.pnlFPCapacity);
            this.panel2.Controls.Add(this.pnlUserCapacity);
            this.panel2.Controls.Add(this.pnlIPAddress);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(2, 81);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(196, 127);
            this.panel2.TabIndex = 3;
            // 
            // pnlArea
            // 
            this.pnlArea.BackColor = System.Drawing.Color.White;
            this.pnlArea.Controls.Add(this.valDeviceArea);
            this.pnlArea.Controls.Add(this.lblTerCardArea);
            this.pnlArea.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlArea.Location = new System.Drawing.Point(0, 105);
            this.pnlArea.Name = "pnlArea";
            this.pnlArea.Size = new System.Drawing.Size(196, 21);
            this.pnlArea.TabIndex = 14;
            // 
            // valDeviceArea
            // 
            this.valDeviceArea.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.valDeviceArea.Dock = System.Windows.Forms.DockStyle.Right;
            this.valDeviceArea.Location = new System.Drawing.Point(180, 0);
            this.valDeviceArea.Name = "valDeviceArea";
            this.valDeviceArea.Size = new System.Drawing.Size(16, 14);
            this.valDeviceArea.TabIndex = 2;
            this.valDeviceArea.Text = "A  ";
            // 
            // lblTerCardArea
            // 
            this.lblTerCardArea.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblTerCardArea.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTerCardArea.Location = new System.Drawing.Point(0, 0);
            this.lblTerCardArea.Name = "lblTerCardArea";
            this.lblTerCardArea.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.lblTerCardArea.Size = new System.Drawing.Size(87, 14);
            this.lblTerCardArea.TabIndex = 1;
            this.lblTerCardArea.Text = "Terminal Area:";
            // 
            // pnlAttenLogs
            // 
            this.pnlAttenLogs.BackColor = System.Drawing.Color.White;
            this.pnlAttenLogs.Controls.Add(this.valAttLogs);
            this.pnlAttenLogs.Controls.Add(this.lblTerCardPunches);
            this.pnlAttenLogs.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAttenLogs.Location = new System.Drawing.Point(0, 84);
            this.pnlAttenLogs.Name = "pnlAttenLogs";
            this.pnlAttenLogs.Size = new System.Drawing.Size(196, 21);
            this.pnlAttenLogs.TabIndex = 13;
            // 
            // valAttLogs
            // 
            this.valAttLogs.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.valAttLogs.Dock = System.Windows.Forms.DockStyle.Right;
            this.valAttLogs.Location = new System.Drawing.Point(106, 0);
            this.valAttLogs.Name = "valAttLogs";
            this.valAttLogs.Size = new System.Drawing.Size(90, 14);
            this.valAttLogs.TabIndex = 2;
            this.valAttLogs.Text = "54622/100000  ";
            // 
            // lblTerCardPunches
            // 
            this.lblTerCardPunches.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblTerCardPunches.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTerCardPunches.Location = new System.Drawing.Point(0, 0);
            this.lblTerCardPunches.Name = "lblTerCardPunches";
            this.lblTerCardPunches.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.lblTerCardPunches.Size = new System.Drawing.Size(58, 14);
            this.lblTerCardPunches.TabIndex = 1;
            this.lblTerCardPunches.Text = "Punches:";
            // 
            // pnlFaceCapacity
            // 
            this.pnlFaceCapacity.BackColor = System.Drawing.Color.White;
            this.pnlFaceCapacity.Controls.Add(this.valFaceCapacity);
            this.pnlFaceCapacity.Controls.Add(this.lblTerCardFaces);
            this.pnlFaceCapacity.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFaceCapacity.Location = new System.Drawing.Point(0, 63);
            this.pnlFaceCapacity.Name = "pnlFaceCapacity";
            this.pnlFaceCapacity.Size = new System.Drawing.Size(196, 21);
            this.pnlFaceCapacity.TabIndex = 12;
            // 
            // valFaceCapacity
            // 
            this.valFaceCapacity.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.valFaceCapacity.Dock = System.Windows.Forms.DockStyle.Right;
            this.valFaceCapacity.Location = new System.Drawing.Point(134, 0);
            this.valFaceCapacity.Name = "valFaceCapacity";
            this.valFaceCapacity.Size = new System.Drawing.Size(62, 14);
            this.valFaceCapacity.TabIndex = 2;
            this.valFaceCapacity.Text = "500/1000  ";
            // 
            // lblTerCardFaces
            // 
            this.lblTerCardFaces.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblTerCardFaces.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTerCardFaces.Location = new System.Drawing.Point(0, 0);
            this.lblTerCardFaces.Name = "lblTerCardFaces";
            this.lblTerCardFaces.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.lblTerCardFaces.Size = new System.Drawing.Size(42, 14);
            this.lblTerCardFaces.TabIndex = 1;
            this.lblTerCardFaces.Text = "Faces:";
            // 
            // pnlFPCapacity
            // 
            this.pnlFPCapacity.BackColor = System.Drawing.Color.White;
            this.pnlFPCapacity.Controls.Add(this.valFPCapacity);
            this.pnlFPCapacity.Controls.Add(this.lblTerCardFP);
            this.pnlFPCapacity.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFPCapacity.Location = new System.Drawing.Point(0, 42);
            this.pnlFPCapacity.Name = "pnlFPCapacity";
            this.pnlFPCapacity.Size = new System.Drawing.Size(196, 21);
            this.pnlFPCapacity.TabIndex = 11;
            // 
            // valFPCapacity
            // 
            this.valFPCapacity.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.valFPCapacity.Dock = System.Windows.Forms.DockStyle.Right;
            this.valFPCapacity.Location = new System.Drawing.Point(127, 0);
            this.valFPCapacity.Name = "valFPCapacity";
            this.valFPCapacity.Size = new System.Drawing.Size(69, 14);
            this.valFPCapacity.TabIndex = 2;
            this.valFPCapacity.Text = "3000/5000  ";
            // 
            // lblTerCardFP
            // 
            this.lblTerCardFP.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblTerCardFP.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTerCardFP.Location = new System.Drawing.Point(0, 0);
            this.lblTerCardFP.Name = "lblTerCardFP";
            this.lblTerCardFP.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.lblTerCardFP.Size = new System.Drawing.Size(75, 14);
            this.lblTerCardFP.TabIndex = 1;
            this.lblTerCardFP.Text = "Fingerprints:";
            // 
            // pnlUserCapacity
            // 
            this.pnlUserCapacity.BackColor = System.Drawing.Color.White;
            this.pnlUserCapacity.Controls.Add(this.valUserCapacity);
            this.pnlUserCapacity.Controls.Add(this.lblTerCardUsers);
            this.pnlUserCapacity.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlUserCapacity.Location = new System.Drawing.Point(0, 21);
            this.pnlUserCapacity.Name = "pnlUserCapacity";
            this.pnlUserCapacity.Size = new System.Drawing.Size(196, 21);
            this.pnlUserCapacity.TabIndex = 10;
            // 
            // valUserCapacity
            // 
            this.valUserCapacity.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.valUserCapacity.Dock = System.Windows.Forms.DockStyle.Right;
            this.valUserCapacity.Location = new System.Drawing.Point(127, 0);
            this.valUserCapacity.Name = "valUserCapacity";
            this.valUserCapacity.Size = new System.Drawing.Size(69, 14);
            this.valUserCapacity.TabIndex = 2;
            this.valUserCapacity.Text = "800/10000  ";
            // 
            // lblTerCardUsers
            // 
            this.lblTerCardUsers.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblTerCardUsers.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTerCardUsers.Location = new System.Drawing.Point(0, 0);
            this.lblTerCardUsers.Name = "lblTerCardUsers";
            this.lblTerCardUsers.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.lblTerCardUsers.Size = new System.Drawing.Size(41, 14);
            this.lblTerCardUsers.TabIndex = 1;
            this.lblTerCardUsers.Text = "Users:";
            // 
            // pnlIPAddress
            // 
            this.pnlIPAddress.BackColor = System.Drawing.Color.White;
            this.pnlIPAddress.Controls.Add(this.valIpAddress);
            this.pnlIPAddress.Controls.Add(this.lblTerCardIP);
            this.pnlIPAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlIPAddress.Location = new System.Drawing.Point(0, 0);
            this.pnlIPAddress.Name = "pnlIPAddress";
            this.pnlIPAddress.Size = new System.Drawing.Size(196, 21);
            this.pnlIPAddress.TabIndex = 9;
            // 
            // valIpAddress
            // 
            this.valIpAddress.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.valIpAddress.Dock = System.Windows.Forms.DockStyle.Right;
            this.valIpAddress.Location = new System.Drawing.Point(106, 0);
            this.valIpAddress.Name = "valIpAddress";
            this.valIpAddress.Size = new System.Drawing.Size(90, 14);
            this.valIpAddress.TabIndex = 1;
            this.valIpAddress.Text = "192.168.12.28  ";
            // 
            // lblTerCardIP
            // 
            this.lblTerCardIP.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblTerCardIP.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTerCardIP.Location = new System.Drawing.Point(0, 0);
            this.lblTerCardIP.Name = "lblTerCardIP";
            this.lblTerCardIP.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.lblTerCardIP.Size = new System.Drawing.Size(70, 14);
            this.lblTerCardIP.TabIndex = 0;
            this.lblTerCardIP.Text = "IP Address:";
            // 
            // pnlEmpty
            // 
            this.pnlEmpty.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEmpty.Location = new System.Drawing.Point(2, 76);
            this.pnlEmpty.Name = "pnlEmpty";
            this.pnlEmpty.Size = new System.Drawing.Size(196, 5);
            this.pnlEmpty.TabIndex = 2;
            // 
            // pnlImage
            // 
            this.pnlImage.Controls.Add(this.pictureEdit1);
            this.pnlImage.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlImage.Location = new System.Drawing.Point(2, 36);
            this.pnlImage.Name = "pnlImage";
            this.pnlImage.Size = new System.Drawing.Size(196, 40);
            this.pnlImage.TabIndex = 1;
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit1.EditValue = global::BelviFen.LorriNo.Properties.Resources.Downloading;
            this.pictureEdit1.Location = new System.Drawing.Point(0, 0);
            this.pictureEdit1.MenuManager = this.barManager1;
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.AllowFocused = false;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ShowMenu = false;
            this.pictureEdit1.Size = new System.Drawing.Size(196, 40);
            this.pictureEdit1.TabIndex = 0;
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.White;
            this.pnlTop.Controls.Add(this.panel1);
            this.pnlTop.Controls.Add(this.valTerminalName);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(2, 2);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(196, 34);
            this.pnlTop.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.picTool);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(167, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(29, 34);
            this.panel1.TabIndex = 1;
            // 
            // picTool
            // 
            this.picTool.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picTool.EditValue = global::BelviFen.LorriNo.Properties.Resources.tool_dash;
            this.picTool.Location = new System.Drawing.Point(6, 8);
            this.picTool.MenuManager = this.barManager1;
            this.picTool.Name = "picTool";
            this.picTool.Properties.AllowFocused = false;
            this.picTool.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picTool.Properties.Appearance.Options.UseBackColor = true;
            this.picTool.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picTool.Properties.ShowMenu = false;
            this.picTool.Size = new System.Drawing.Size(18, 17);
            this.picTool.TabIndex = 1;
            this.picTool.Click += new System.EventHandler(this.picTool_Click);
            // 
            // valTerminalName
            // 
            this.valTerminalName.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valTerminalName.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.valTerminalName.Location = new System.Drawing.Point(13, 9);
            this.valTerminalName.Name = "valTerminalName";
            this.valTerminalName.Size = new System.Drawing.Size(83, 17);
            this.valTerminalName.TabIndex = 0;
            this.valTerminalName.Text = "ICLOCK800";
            // 
            // TerminalCard
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.Name = "TerminalCard";
            this.Size = new System.Drawing.Size(200, 210);
            this.Load += new System.EventHandler(this.TerminalCard_Load);

            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);

            this.panel2.ResumeLayout(false);
            this.pnlArea.ResumeLayout(false);
            this.pnlArea.PerformLayout();
            this.pnlAttenLogs.ResumeLayout(false);
            this.pnlAttenLogs.PerformLayout();
            this.pnlFaceCapacity.ResumeLayout(false);
            this.pnlFaceCapacity.PerformLayout();
            this.pnlFPCapacity.ResumeLayout(false);
            this.pnlFPCapacity.PerformLayout();
            this.pnlUserCapacity.ResumeLayout(false);
            this.pnlUserCapacity.PerformLayout();
            this.pnlIPAddress.ResumeLayout(false);
            this.pnlIPAddress.PerformLayout();
            this.pnlImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picTool.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
