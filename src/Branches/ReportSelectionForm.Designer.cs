using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using App.Controls;
using Localization;
using Reports2;
namespace Branches{[DesignerGenerated()]
public class ReportSelectionForm:FileDropControl
{

		private IContainer components;

		internal virtual ShadowPictureBox RunLayoutSequence()
		{
			return _ReportItem01;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetReportItem01(ShadowPictureBox value)
		{
			EventHandler handler = ReportItem_Click;
            if (_ReportItem01 != null)
            {
                _ReportItem01.Click -= handler;
            }
			_ReportItem01 = value;
            if (_ReportItem01 != null)
            {
                _ReportItem01.Click += handler;
            }
		}

		internal virtual ShadowPictureBox ReadFileFilter()
		{
			return _ReportItem02;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetReportItem02(ShadowPictureBox value)
		{
			EventHandler handler = ReportItem_Click;
            if (_ReportItem02 != null)
            {
                _ReportItem02.Click -= handler;
            }
			_ReportItem02 = value;
            if (_ReportItem02 != null)
            {
                _ReportItem02.Click += handler;
            }
		}

		internal virtual ShadowPictureBox ReadTextAppendEnabled()
		{
			return _ReportItem03;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetReportItem03(ShadowPictureBox value)
		{
			EventHandler handler = ReportItem_Click;
            if (_ReportItem03 != null)
            {
                _ReportItem03.Click -= handler;
            }
			_ReportItem03 = value;
            if (_ReportItem03 != null)
            {
                _ReportItem03.Click += handler;
            }
		}

		internal virtual ShadowPictureBox ResetMenus()
		{
			return _ReportItem06;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetReportItem06(ShadowPictureBox value)
		{
			EventHandler handler = ReportItem_Click;
            if (_ReportItem06 != null)
            {
                _ReportItem06.Click -= handler;
            }
			_ReportItem06 = value;
            if (_ReportItem06 != null)
            {
                _ReportItem06.Click += handler;
            }
		}

		internal virtual ShadowPictureBox CanDropFiles()
		{
			return _ReportItem05;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetReportItem05(ShadowPictureBox value)
		{
			EventHandler handler = ReportItem_Click;
            if (_ReportItem05 != null)
            {
                _ReportItem05.Click -= handler;
            }
			_ReportItem05 = value;
            if (_ReportItem05 != null)
            {
                _ReportItem05.Click += handler;
            }
		}

		internal virtual ShadowPictureBox ReadIsScaled()
		{
			return _ReportItem04;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetReportItem04(ShadowPictureBox value)
		{
			EventHandler handler = ReportItem_Click;
            if (_ReportItem04 != null)
            {
                _ReportItem04.Click -= handler;
            }
			_ReportItem04 = value;
            if (_ReportItem04 != null)
            {
                _ReportItem04.Click += handler;
            }
		}

		internal virtual ShadowPictureBox ReportItem09()
		{
			return _ReportItem09;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetReportItem09(ShadowPictureBox value)
		{
			EventHandler handler = ReportItem_Click;
            if (_ReportItem09 != null)
            {
                _ReportItem09.Click -= handler;
            }
			_ReportItem09 = value;
            if (_ReportItem09 != null)
            {
                _ReportItem09.Click += handler;
            }
		}

		internal virtual ShadowPictureBox ReportItem08()
		{
			return _ReportItem08;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetReportItem08(ShadowPictureBox value)
		{
			EventHandler handler = ReportItem_Click;
            if (_ReportItem08 != null)
            {
                _ReportItem08.Click -= handler;
            }
			_ReportItem08 = value;
            if (_ReportItem08 != null)
            {
                _ReportItem08.Click += handler;
            }
		}

		internal virtual ShadowPictureBox ReportItem07()
		{
			return _ReportItem07;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetReportItem07(ShadowPictureBox value)
		{
			EventHandler handler = ReportItem_Click;
            if (_ReportItem07 != null)
            {
                _ReportItem07.Click -= handler;
            }
			_ReportItem07 = value;
            if (_ReportItem07 != null)
            {
                _ReportItem07.Click += handler;
            }
		}

		internal virtual ShadowPictureBox ReportItem12()
		{
			return _ReportItem12;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetReportItem12(ShadowPictureBox value)
		{
			EventHandler handler = ReportItem_Click;
            if (_ReportItem12 != null)
            {
                _ReportItem12.Click -= handler;
            }
			_ReportItem12 = value;
            if (_ReportItem12 != null)
            {
                _ReportItem12.Click += handler;
            }
		}

		internal virtual ShadowPictureBox ScaleControlLayout()
		{
			return _ReportItem11;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetReportItem11(ShadowPictureBox value)
		{
			EventHandler handler = ReportItem_Click;
            if (_ReportItem11 != null)
            {
                _ReportItem11.Click -= handler;
            }
			_ReportItem11 = value;
            if (_ReportItem11 != null)
            {
                _ReportItem11.Click += handler;
            }
		}

		internal virtual ShadowPictureBox InvokeLayoutHooks()
		{
			return _ReportItem10;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetReportItem10(ShadowPictureBox value)
		{
			EventHandler handler = ReportItem_Click;
            if (_ReportItem10 != null)
            {
                _ReportItem10.Click -= handler;
            }
			_ReportItem10 = value;
            if (_ReportItem10 != null)
            {
                _ReportItem10.Click += handler;
            }
		}

		internal virtual ShadowPictureBox ClearMenus()
		{
			return _ReportItem15;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetReportItem15(ShadowPictureBox value)
		{
			EventHandler handler = ReportItem_Click;
            if (_ReportItem15 != null)
            {
                _ReportItem15.Click -= handler;
            }
			_ReportItem15 = value;
            if (_ReportItem15 != null)
            {
                _ReportItem15.Click += handler;
            }
		}

		internal virtual ShadowPictureBox HideFileMenu()
		{
			return _ReportItem14;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetReportItem14(ShadowPictureBox value)
		{
			EventHandler handler = ReportItem_Click;
            if (_ReportItem14 != null)
            {
                _ReportItem14.Click -= handler;
            }
			_ReportItem14 = value;
            if (_ReportItem14 != null)
            {
                _ReportItem14.Click += handler;
            }
		}

		internal virtual ShadowPictureBox HideAlternateMenu()
		{
			return _ReportItem13;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetReportItem13(ShadowPictureBox value)
		{
			EventHandler handler = ReportItem_Click;
            if (_ReportItem13 != null)
            {
                _ReportItem13.Click -= handler;
            }
			_ReportItem13 = value;
            if (_ReportItem13 != null)
            {
                _ReportItem13.Click += handler;
            }
		}

		internal virtual ScalingCheckBox ReadStoredOffsetX()
		{
			return _CheckBox_AutoClose;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetCheckBoxAutoClose(ScalingCheckBox value)
		{
			_CheckBox_AutoClose = value;
		}

		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		//NOTE: The following procedure is required by the VB Designer;
		//It can be modified using the VB Designer.;
		//Do not modify it using the code editor.;
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.SetReportItem01(new ShadowPictureBox());
			this.SetReportItem02(new ShadowPictureBox());
			this.SetReportItem03(new ShadowPictureBox());
			this.SetReportItem06(new ShadowPictureBox());
			this.SetReportItem05(new ShadowPictureBox());
			this.SetReportItem04(new ShadowPictureBox());
			this.SetReportItem09(new ShadowPictureBox());
			this.SetReportItem08(new ShadowPictureBox());
			this.SetReportItem07(new ShadowPictureBox());
			this.SetReportItem12(new ShadowPictureBox());
			this.SetReportItem11(new ShadowPictureBox());
			this.SetReportItem10(new ShadowPictureBox());
			this.SetReportItem15(new ShadowPictureBox());
			this.SetReportItem14(new ShadowPictureBox());
			this.SetReportItem13(new ShadowPictureBox());
			this.SetCheckBoxAutoClose(new ScalingCheckBox());
			((System.ComponentModel.ISupportInitialize)(this.RunLayoutSequence())).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ReadFileFilter())).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ReadTextAppendEnabled())).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ResetMenus())).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CanDropFiles())).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ReadIsScaled())).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ReportItem09())).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ReportItem08())).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ReportItem07())).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ReportItem12())).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ScaleControlLayout())).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.InvokeLayoutHooks())).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ClearMenus())).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HideFileMenu())).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HideAlternateMenu())).BeginInit();
			this.SuspendLayout();
			//ReportItem01;
			this.RunLayoutSequence().BackColor = System.Drawing.Color.Transparent;
			this.RunLayoutSequence().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.RunLayoutSequence().SetDisabledImage(null);
			this.RunLayoutSequence().SetPressedImage(null);
			this.RunLayoutSequence().SetEnabledImage(null);
			this.RunLayoutSequence().SetHoverImage(null);
			this.RunLayoutSequence().Location = new System.Drawing.Point(30, 30);
            this.RunLayoutSequence().Margin = new System.Windows.Forms.Padding(30, 20, 30, 20);
			this.RunLayoutSequence().Name = StringTable.aCa();
			this.RunLayoutSequence().SetLeftOffset(0);
			this.RunLayoutSequence().SetWidthOffset(0);
			this.RunLayoutSequence().Size = new System.Drawing.Size(180, 150);
			this.RunLayoutSequence().SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.RunLayoutSequence().TabIndex = 0;
			this.RunLayoutSequence().TabStop = false;
			this.RunLayoutSequence().Visible = false;
			//ReportItem02;
			this.ReadFileFilter().BackColor = System.Drawing.Color.Transparent;
			this.ReadFileFilter().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ReadFileFilter().SetDisabledImage(null);
			this.ReadFileFilter().SetPressedImage(null);
			this.ReadFileFilter().SetEnabledImage(null);
			this.ReadFileFilter().SetHoverImage(null);
			this.ReadFileFilter().Location = new System.Drawing.Point(30, 220);
            this.ReadFileFilter().Margin = new System.Windows.Forms.Padding(30, 20, 30, 20);
			this.ReadFileFilter().Name = StringTable.aCB();
			this.ReadFileFilter().SetLeftOffset(0);
			this.ReadFileFilter().SetWidthOffset(0);
			this.ReadFileFilter().Size = new System.Drawing.Size(180, 150);
			this.ReadFileFilter().SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ReadFileFilter().TabIndex = 1;
			this.ReadFileFilter().TabStop = false;
			this.ReadFileFilter().Visible = false;
			//ReportItem03;
			this.ReadTextAppendEnabled().BackColor = System.Drawing.Color.Transparent;
			this.ReadTextAppendEnabled().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ReadTextAppendEnabled().SetDisabledImage(null);
			this.ReadTextAppendEnabled().SetPressedImage(null);
			this.ReadTextAppendEnabled().SetEnabledImage(null);
			this.ReadTextAppendEnabled().SetHoverImage(null);
			this.ReadTextAppendEnabled().Location = new System.Drawing.Point(30, 410);
            this.ReadTextAppendEnabled().Margin = new System.Windows.Forms.Padding(30, 20, 30, 20);
			this.ReadTextAppendEnabled().Name = StringTable.aCb();
			this.ReadTextAppendEnabled().SetLeftOffset(0);
			this.ReadTextAppendEnabled().SetWidthOffset(0);
			this.ReadTextAppendEnabled().Size = new System.Drawing.Size(180, 150);
			this.ReadTextAppendEnabled().SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ReadTextAppendEnabled().TabIndex = 2;
			this.ReadTextAppendEnabled().TabStop = false;
			this.ReadTextAppendEnabled().Visible = false;
			//ReportItem06;
			this.ResetMenus().BackColor = System.Drawing.Color.Transparent;
			this.ResetMenus().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ResetMenus().SetDisabledImage(null);
			this.ResetMenus().SetPressedImage(null);
			this.ResetMenus().SetEnabledImage(null);
			this.ResetMenus().SetHoverImage(null);
			this.ResetMenus().Location = new System.Drawing.Point(270, 410);
            this.ResetMenus().Margin = new System.Windows.Forms.Padding(30, 20, 30, 20);
			this.ResetMenus().Name = StringTable.aCC();
			this.ResetMenus().SetLeftOffset(40);
			this.ResetMenus().SetWidthOffset(0);
			this.ResetMenus().Size = new System.Drawing.Size(180, 150);
			this.ResetMenus().SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ResetMenus().TabIndex = 5;
			this.ResetMenus().TabStop = false;
			this.ResetMenus().Visible = false;
			//ReportItem05;
			this.CanDropFiles().BackColor = System.Drawing.Color.Transparent;
			this.CanDropFiles().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.CanDropFiles().SetDisabledImage(null);
			this.CanDropFiles().SetPressedImage(null);
			this.CanDropFiles().SetEnabledImage(null);
			this.CanDropFiles().SetHoverImage(null);
			this.CanDropFiles().Location = new System.Drawing.Point(270, 220);
            this.CanDropFiles().Margin = new System.Windows.Forms.Padding(30, 20, 30, 20);
			this.CanDropFiles().Name = StringTable.aCc();
			this.CanDropFiles().SetLeftOffset(40);
			this.CanDropFiles().SetWidthOffset(0);
			this.CanDropFiles().Size = new System.Drawing.Size(180, 150);
			this.CanDropFiles().SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.CanDropFiles().TabIndex = 4;
			this.CanDropFiles().TabStop = false;
			this.CanDropFiles().Visible = false;
			//ReportItem04;
			this.ReadIsScaled().BackColor = System.Drawing.Color.Transparent;
			this.ReadIsScaled().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ReadIsScaled().SetDisabledImage(null);
			this.ReadIsScaled().SetPressedImage(null);
			this.ReadIsScaled().SetEnabledImage(null);
			this.ReadIsScaled().SetHoverImage(null);
			this.ReadIsScaled().Location = new System.Drawing.Point(270, 30);
            this.ReadIsScaled().Margin = new System.Windows.Forms.Padding(30, 20, 30, 20);
			this.ReadIsScaled().Name = StringTable.aCD();
			this.ReadIsScaled().SetLeftOffset(40);
			this.ReadIsScaled().SetWidthOffset(0);
			this.ReadIsScaled().Size = new System.Drawing.Size(180, 150);
			this.ReadIsScaled().SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ReadIsScaled().TabIndex = 3;
			this.ReadIsScaled().TabStop = false;
			this.ReadIsScaled().Visible = false;
			//ReportItem09;
			this.ReportItem09().BackColor = System.Drawing.Color.Transparent;
			this.ReportItem09().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ReportItem09().SetDisabledImage(null);
			this.ReportItem09().SetPressedImage(null);
			this.ReportItem09().SetEnabledImage(null);
			this.ReportItem09().SetHoverImage(null);
			this.ReportItem09().Location = new System.Drawing.Point(510, 410);
            this.ReportItem09().Margin = new System.Windows.Forms.Padding(30, 20, 30, 20);
			this.ReportItem09().Name = StringTable.aCd();
			this.ReportItem09().SetLeftOffset(80);
			this.ReportItem09().SetWidthOffset(0);
			this.ReportItem09().Size = new System.Drawing.Size(180, 150);
			this.ReportItem09().SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ReportItem09().TabIndex = 8;
			this.ReportItem09().TabStop = false;
			this.ReportItem09().Visible = false;
			//ReportItem08;
			this.ReportItem08().BackColor = System.Drawing.Color.Transparent;
			this.ReportItem08().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ReportItem08().SetDisabledImage(null);
			this.ReportItem08().SetPressedImage(null);
			this.ReportItem08().SetEnabledImage(null);
			this.ReportItem08().SetHoverImage(null);
			this.ReportItem08().Location = new System.Drawing.Point(510, 220);
            this.ReportItem08().Margin = new System.Windows.Forms.Padding(30, 20, 30, 20);
			this.ReportItem08().Name = StringTable.aCE();
			this.ReportItem08().SetLeftOffset(80);
			this.ReportItem08().SetWidthOffset(0);
			this.ReportItem08().Size = new System.Drawing.Size(180, 150);
			this.ReportItem08().SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ReportItem08().TabIndex = 7;
			this.ReportItem08().TabStop = false;
			this.ReportItem08().Visible = false;
			//ReportItem07;
			this.ReportItem07().BackColor = System.Drawing.Color.Transparent;
			this.ReportItem07().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ReportItem07().SetDisabledImage(null);
			this.ReportItem07().SetPressedImage(null);
			this.ReportItem07().SetEnabledImage(null);
			this.ReportItem07().SetHoverImage(null);
			this.ReportItem07().Location = new System.Drawing.Point(510, 30);
            this.ReportItem07().Margin = new System.Windows.Forms.Padding(30, 20, 30, 20);
			this.ReportItem07().Name = StringTable.aCe();
			this.ReportItem07().SetLeftOffset(80);
			this.ReportItem07().SetWidthOffset(0);
			this.ReportItem07().Size = new System.Drawing.Size(180, 150);
			this.ReportItem07().SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ReportItem07().TabIndex = 6;
			this.ReportItem07().TabStop = false;
			this.ReportItem07().Visible = false;
			//ReportItem12;
			this.ReportItem12().BackColor = System.Drawing.Color.Transparent;
			this.ReportItem12().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ReportItem12().SetDisabledImage(null);
			this.ReportItem12().SetPressedImage(null);
			this.ReportItem12().SetEnabledImage(null);
			this.ReportItem12().SetHoverImage(null);
			this.ReportItem12().Location = new System.Drawing.Point(750, 410);
            this.ReportItem12().Margin = new System.Windows.Forms.Padding(30, 20, 30, 20);
			this.ReportItem12().Name = StringTable.aCF();
			this.ReportItem12().SetLeftOffset(120);
			this.ReportItem12().SetWidthOffset(0);
			this.ReportItem12().Size = new System.Drawing.Size(180, 150);
			this.ReportItem12().SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ReportItem12().TabIndex = 11;
			this.ReportItem12().TabStop = false;
			this.ReportItem12().Visible = false;
			//ReportItem11;
			this.ScaleControlLayout().BackColor = System.Drawing.Color.Transparent;
			this.ScaleControlLayout().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ScaleControlLayout().SetDisabledImage(null);
			this.ScaleControlLayout().SetPressedImage(null);
			this.ScaleControlLayout().SetEnabledImage(null);
			this.ScaleControlLayout().SetHoverImage(null);
			this.ScaleControlLayout().Location = new System.Drawing.Point(750, 220);
            this.ScaleControlLayout().Margin = new System.Windows.Forms.Padding(30, 20, 30, 20);
			this.ScaleControlLayout().Name = StringTable.aCf();
			this.ScaleControlLayout().SetLeftOffset(120);
			this.ScaleControlLayout().SetWidthOffset(0);
			this.ScaleControlLayout().Size = new System.Drawing.Size(180, 150);
			this.ScaleControlLayout().SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ScaleControlLayout().TabIndex = 10;
			this.ScaleControlLayout().TabStop = false;
			this.ScaleControlLayout().Visible = false;
			//ReportItem10;
			this.InvokeLayoutHooks().BackColor = System.Drawing.Color.Transparent;
			this.InvokeLayoutHooks().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.InvokeLayoutHooks().SetDisabledImage(null);
			this.InvokeLayoutHooks().SetPressedImage(null);
			this.InvokeLayoutHooks().SetEnabledImage(null);
			this.InvokeLayoutHooks().SetHoverImage(null);
			this.InvokeLayoutHooks().Location = new System.Drawing.Point(750, 30);
            this.InvokeLayoutHooks().Margin = new System.Windows.Forms.Padding(30, 20, 30, 20);
			this.InvokeLayoutHooks().Name = StringTable.aCG();
			this.InvokeLayoutHooks().SetLeftOffset(120);
			this.InvokeLayoutHooks().SetWidthOffset(0);
			this.InvokeLayoutHooks().Size = new System.Drawing.Size(180, 150);
			this.InvokeLayoutHooks().SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.InvokeLayoutHooks().TabIndex = 9;
			this.InvokeLayoutHooks().TabStop = false;
			this.InvokeLayoutHooks().Visible = false;
			//ReportItem15;
			this.ClearMenus().BackColor = System.Drawing.Color.Transparent;
			this.ClearMenus().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ClearMenus().SetDisabledImage(null);
			this.ClearMenus().SetPressedImage(null);
			this.ClearMenus().SetEnabledImage(null);
			this.ClearMenus().SetHoverImage(null);
			this.ClearMenus().Location = new System.Drawing.Point(990, 409);
            this.ClearMenus().Margin = new System.Windows.Forms.Padding(30, 20, 30, 20);
			this.ClearMenus().Name = StringTable.aCg();
			this.ClearMenus().SetLeftOffset(160);
			this.ClearMenus().SetWidthOffset(0);
			this.ClearMenus().Size = new System.Drawing.Size(180, 150);
			this.ClearMenus().SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ClearMenus().TabIndex = 14;
			this.ClearMenus().TabStop = false;
			this.ClearMenus().Visible = false;
			//ReportItem14;
			this.HideFileMenu().BackColor = System.Drawing.Color.Transparent;
			this.HideFileMenu().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.HideFileMenu().SetDisabledImage(null);
			this.HideFileMenu().SetPressedImage(null);
			this.HideFileMenu().SetEnabledImage(null);
			this.HideFileMenu().SetHoverImage(null);
			this.HideFileMenu().Location = new System.Drawing.Point(990, 219);
            this.HideFileMenu().Margin = new System.Windows.Forms.Padding(30, 20, 30, 20);
			this.HideFileMenu().Name = StringTable.aCH();
			this.HideFileMenu().SetLeftOffset(160);
			this.HideFileMenu().SetWidthOffset(0);
			this.HideFileMenu().Size = new System.Drawing.Size(180, 150);
			this.HideFileMenu().SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.HideFileMenu().TabIndex = 13;
			this.HideFileMenu().TabStop = false;
			this.HideFileMenu().Visible = false;
			//ReportItem13;
			this.HideAlternateMenu().BackColor = System.Drawing.Color.Transparent;
			this.HideAlternateMenu().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.HideAlternateMenu().SetDisabledImage(null);
			this.HideAlternateMenu().SetPressedImage(null);
			this.HideAlternateMenu().SetEnabledImage(null);
			this.HideAlternateMenu().SetHoverImage(null);
			this.HideAlternateMenu().Location = new System.Drawing.Point(990, 29);
            this.HideAlternateMenu().Margin = new System.Windows.Forms.Padding(30, 20, 30, 20);
			this.HideAlternateMenu().Name = StringTable.aCh();
			this.HideAlternateMenu().SetLeftOffset(160);
			this.HideAlternateMenu().SetWidthOffset(0);
			this.HideAlternateMenu().Size = new System.Drawing.Size(180, 150);
			this.HideAlternateMenu().SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.HideAlternateMenu().TabIndex = 12;
			this.HideAlternateMenu().TabStop = false;
			this.HideAlternateMenu().Visible = false;
			//CheckBox_AutoClose;
			this.ReadStoredOffsetX().SetEnabled(true);
			this.ReadStoredOffsetX().SetScaleTextEnabled(true);
			this.ReadStoredOffsetX().BackColor = System.Drawing.SystemColors.Control;
			this.ReadStoredOffsetX().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ReadStoredOffsetX().SetSavedIndex(0);
			this.ReadStoredOffsetX().Location = new System.Drawing.Point(30, 593);
			this.ReadStoredOffsetX().Margin = new System.Windows.Forms.Padding(2);
			this.ReadStoredOffsetX().Name = StringTable.uX();
			this.ReadStoredOffsetX().SetUseAltHandlers(false);
			this.ReadStoredOffsetX().SetParentOffset(0);
			this.ReadStoredOffsetX().SetWidthOffset(0);
			this.ReadStoredOffsetX().Size = new System.Drawing.Size(451, 22);
			this.ReadStoredOffsetX().TabIndex = 221;
			this.ReadStoredOffsetX().Text = StringTable.ux();
			this.ReadStoredOffsetX().SetStoredText(StringTable.GetText4());
			this.ReadStoredOffsetX().UseVisualStyleBackColor = false;
			//ReportSelectionForm;
			this.Controls.Add(this.ReadStoredOffsetX());
			this.Controls.Add(this.ClearMenus());
			this.Controls.Add(this.HideFileMenu());
			this.Controls.Add(this.HideAlternateMenu());
			this.Controls.Add(this.ReportItem12());
			this.Controls.Add(this.ScaleControlLayout());
			this.Controls.Add(this.InvokeLayoutHooks());
			this.Controls.Add(this.ReportItem09());
			this.Controls.Add(this.ReportItem08());
			this.Controls.Add(this.ReportItem07());
			this.Controls.Add(this.ResetMenus());
			this.Controls.Add(this.CanDropFiles());
			this.Controls.Add(this.ReadIsScaled());
			this.Controls.Add(this.ReadTextAppendEnabled());
			this.Controls.Add(this.ReadFileFilter());
			this.Controls.Add(this.RunLayoutSequence());
			this.Name = StringTable.aCI();
			this.Padding = new System.Windows.Forms.Padding(9);
			this.WriteStoredOffsetY(200);
			this.Size = new System.Drawing.Size(1232, 626);
			((System.ComponentModel.ISupportInitialize)(this.RunLayoutSequence())).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ReadFileFilter())).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ReadTextAppendEnabled())).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ResetMenus())).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CanDropFiles())).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ReadIsScaled())).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ReportItem09())).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ReportItem08())).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ReportItem07())).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ReportItem12())).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ScaleControlLayout())).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.InvokeLayoutHooks())).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ClearMenus())).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HideFileMenu())).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HideAlternateMenu())).EndInit();
			this.ResumeLayout(false);

		}

		private ShadowPictureBox _ReportItem01;

		private ShadowPictureBox _ReportItem02;

		private ShadowPictureBox _ReportItem03;

		private ShadowPictureBox _ReportItem06;

		private ShadowPictureBox _ReportItem05;

		private ShadowPictureBox _ReportItem04;

		private ShadowPictureBox _ReportItem09;

		private ShadowPictureBox _ReportItem08;

		private ShadowPictureBox _ReportItem07;

		private ShadowPictureBox _ReportItem12;

		private ShadowPictureBox _ReportItem11;

		private ShadowPictureBox _ReportItem10;

		private ShadowPictureBox _ReportItem15;

		private ShadowPictureBox _ReportItem14;

		private ShadowPictureBox _ReportItem13;

		private ScalingCheckBox _CheckBox_AutoClose;

		private CustomTabPage tabPage;

		private string programName;

		private List<string> excludedNames;

		private ShadowPictureBox[] reportItems;

		private string[] reportPrograms;

		private int nextSlot;

		public ReportSelectionForm():base()
		{
			tabPage = null;
			programName = StringTable.GetText4();
			excludedNames = new List<string>();

			reportItems = new ShadowPictureBox[15];
			reportPrograms = new string[15];

            InitializeComponent();
		}

		public ReportSelectionForm(CustomTabPage _Tab):base()
		{
			tabPage = null;
			programName = StringTable.GetText4();
			excludedNames = new List<string>();

			reportItems = new ShadowPictureBox[15];
			reportPrograms = new string[15];

            InitializeComponent();

			tabPage = _Tab;
			tabPage.Session = this;
            reportItems[0] = RunLayoutSequence();
            reportItems[1] = ReadFileFilter();
            reportItems[2] = ReadTextAppendEnabled();
            reportItems[3] = ReadIsScaled();
            reportItems[4] = CanDropFiles();
            reportItems[5] = ResetMenus();
            reportItems[6] = ReportItem07();
            reportItems[7] = ReportItem08();
            reportItems[8] = ReportItem09();
            reportItems[9] = InvokeLayoutHooks();
            reportItems[10] = ScaleControlLayout();
            reportItems[11] = ReportItem12();
            reportItems[12] = HideAlternateMenu();
            reportItems[13] = HideFileMenu();
            reportItems[14] = ClearMenus();

            nextSlot = 0;
		}

		public void WriteFileFilter(string C_Name)
		{
			excludedNames.Add(C_Name.ToUpper());
		}

		public void SetSearchName(string _ProgramName)
		{
            programName = _ProgramName.ToUpper();
		}

		private void AddReportEntry(string C_BId, string C_Program)
		{
            if (nextSlot == 15)
            {
                return;
            }
			if ((C_BId.Trim().Length > 0) && (C_Program.Trim().Length > 0))
			{
				reportItems[nextSlot].ShowText(C_BId, nextSlot);
				reportPrograms[nextSlot] = C_Program;
			}
            nextSlot = checked(nextSlot + 1);
		}

		protected override void OnLoad(System.EventArgs e)
		{
			int LM_RowLength;
			string LM_PEntry;
			string LM_ServiceTitle;
			bool LM_Show;
			int LM_I;
            LM_RowLength = 0;


			if (!(programName == StringTable.GetText4()))
			{
				LM_RowLength = checked(App.AppConfig.CachedTable.Rows.Count - 1);
                for (LM_I = 0; LM_I <= LM_RowLength; LM_I = checked(LM_I + 1))
				{
                    if (Operators.CompareString(App.AppConfig.CachedTable.Rows[LM_I][StringTable.GetText208()].ToString().ToUpper(), programName, false) == 0)
					{
                        LM_Show = (Operators.CompareString(App.AppConfig.CachedTable.Rows[LM_I][StringTable.nm()].ToString().ToUpper(), StringTable.CachedString405(), false) == 0
                                && App.AppConfig.CachedTable.Rows[LM_I][StringTable.nN()].ToString().ToUpper().IndexOf(StartupChecks.MachineId) == -1)
                            || (Operators.CompareString(App.AppConfig.CachedTable.Rows[LM_I][StringTable.nm()].ToString().ToUpper(), StringTable.CachedString406(), false) == 0
                                && App.AppConfig.IsVerbose)
                            || (Operators.CompareString(App.AppConfig.CachedTable.Rows[LM_I][StringTable.nm()].ToString().ToUpper(), StringTable.CachedString407(), false) == 0
                                && App.AppConfig.IsDebug)
                            || (Operators.CompareString(App.AppConfig.CachedTable.Rows[LM_I][StringTable.nm()].ToString().ToUpper(), StringTable.CachedString408(), false) == 0
                                && App.AppConfig.IsQuiet)
                            || (Operators.CompareString(App.AppConfig.CachedTable.Rows[LM_I][StringTable.nm()].ToString().ToUpper(), StringTable.CachedString409(), false) == 0
                                && App.AppConfig.IsHidden)
                            || (Operators.CompareString(App.AppConfig.CachedTable.Rows[LM_I][StringTable.nm()].ToString().ToUpper(), StartupChecks.MachineId, false) == 0);

                        if (LM_Show && Operators.CompareString(App.AppConfig.ProcessName, StringTable.GetText4(), false) != 0)
                            if (App.AppConfig.CachedTable.Rows[LM_I][StringTable.nn()].ToString().ToUpper().IndexOf(App.AppConfig.ProcessName.ToUpper()) == -1)
								LM_Show = false;

						LM_ServiceTitle = App.AppConfig.CachedTable.Rows[LM_I][StringTable.nO()].ToString();

						if (LM_Show && excludedNames.Contains(LM_ServiceTitle.ToUpper()))
							LM_Show = false;

						if (LM_Show)
						{
                            if (Operators.CompareString(App.AppConfig.LastFileName, StringTable.CachedString290(), false) == 0)
                            {
                                LM_PEntry = App.AppConfig.CachedTable.Rows[LM_I][StringTable.nS()].ToString();
                            }
                            else if (Operators.CompareString(App.AppConfig.LastFileName, StringTable.CachedString291(), false) == 0)
                            {
                                LM_PEntry = App.AppConfig.CachedTable.Rows[LM_I][StringTable.ns()].ToString();
                            }
                            else
                            {
                                LM_PEntry = App.AppConfig.CachedTable.Rows[LM_I][StringTable.nr()].ToString();
                            }

							AddReportEntry(LM_PEntry, LM_ServiceTitle);
						}
					}
				}
			}

			ReadStoredOffsetX().BackColor = this.BackColor;
            ReadStoredOffsetX().Checked = true; //Default True;
			base.OnLoad(e);
		}

		private void ReportItem_Click(object sender, System.EventArgs e)
		{
			int LI_ReportID = ((ShadowPictureBox)sender).GetItemIndex();

			if (Conversions.ToBoolean(!(reportPrograms[LI_ReportID].Trim().Length == 0)))
			{
				TabTextInfo LO_AccessGranted = MainActions.FindRowEntry(reportPrograms[LI_ReportID]);
				int LI_AL = MainActions.AddPanel(LO_AccessGranted);
				if (ReadStoredOffsetX().Checked)
				{
					base.ResetMenus();
					MyServices.Forms.MainForm.CompanyDesktop.RemovePage(tabPage);
				}
			}
		}
}
}
