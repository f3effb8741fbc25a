/*
 * Shows a board of up to 45 clickable picture tiles drawn over a background chosen from a
 * configured file, the license state, date windows or a default image. SetBackgroundImage builds
 * two copies of the background at the scaled board size. One copy becomes the control's
 * BackgroundImage and collects painted tiles. The other stays unpainted and is what every tile is
 * cropped from. RefreshTiles reads rows through StartupChecks.ActiveStore and hands each one to
 * PlaceTile, which positions the matching box, paints its icon and caption into the board
 * background, gives the box a brightened hover image and stores the row key for Tile_Click. A
 * background must be set first, through UpdateDateImage or SetBackgroundImage, and setting a new
 * one wipes painted tiles until they are placed again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

using App;
using App.Controls;
using Branches;
using Localization;

namespace Reports
{
    /// <summary>
    /// Its per-tile state sits in five parallel arrays of length 45, one entry per tile, so any
    /// tile index passed in must lie in 0–44 or the array access throws IndexOutOfRangeException.
    /// </summary>
    public class CalendarBoard : LocalizedUserControl
    {
        /// <summary>
        /// Bitmap assigned to BackgroundImage by SetBackgroundImage. PlaceTile draws each tile's
        /// finished normal image into it, so it gathers every placed tile until a new background
        /// replaces it.
        /// </summary>
        private Image _backgroundImage;
        /// <summary>
        /// Second copy of the same scaled background that nothing paints into. PlaceTile crops tile
        /// backgrounds from it, so placing a tile again never picks up icons or text already drawn
        /// on the board.
        /// </summary>
        private Image _cleanBackground;
        /// <summary>
        /// Entry i is the box from the accessor numbered i+1 (entry 0 is Slot01, entry 44 is
        /// Slot45). The constructor fills it once InitializeComponent has created the boxes.
        /// </summary>
        private StretchPictureBox[] _tiles;
        /// <summary>
        /// Kind last passed to PlaceTile for each tile; every entry starts as Empty.
        /// </summary>
        private TileKind[] _tileKinds;
        /// <summary>
        /// Code last passed to PlaceTile for each tile; every entry starts as
        /// StringTable.GetText4().
        /// </summary>
        private string[] _tileCodes;
        /// <summary>
        /// Key last passed to PlaceTile, which Tile_Click uses to load a record; every entry starts
        /// as StringTable.GetText4().
        /// </summary>
        private string[] _tileKeys;
        /// <summary>
        /// Plain crop of the clean background under each placed tile, with no icon, caption or
        /// brightening; null until the tile is placed.
        /// </summary>
        private Image[] _tileImages;
        /// <summary>
        /// Backing fields for the 45 boxes. They are assigned only through the matching Slot
        /// setters, which move the Click handler from the old box to the new one.
        /// </summary>
        private StretchPictureBox _slot01;
        private StretchPictureBox _slot02;
        private StretchPictureBox _slot03;
        private StretchPictureBox _slot04;
        private StretchPictureBox _slot05;
        private StretchPictureBox _slot06;
        private StretchPictureBox _slot07;
        private StretchPictureBox _slot08;
        private StretchPictureBox _slot09;
        private StretchPictureBox _slot10;
        private StretchPictureBox _slot11;
        private StretchPictureBox _slot12;
        private StretchPictureBox _slot13;
        private StretchPictureBox _slot14;
        private StretchPictureBox _slot15;
        private StretchPictureBox _slot16;
        private StretchPictureBox _slot17;
        private StretchPictureBox _slot18;
        private StretchPictureBox _slot19;
        private StretchPictureBox _slot20;
        private StretchPictureBox _slot21;
        private StretchPictureBox _slot22;
        private StretchPictureBox _slot23;
        private StretchPictureBox _slot24;
        private StretchPictureBox _slot25;
        private StretchPictureBox _slot26;
        private StretchPictureBox _slot27;
        private StretchPictureBox _slot28;
        private StretchPictureBox _slot29;
        private StretchPictureBox _slot30;
        private StretchPictureBox _slot31;
        private StretchPictureBox _slot32;
        private StretchPictureBox _slot33;
        private StretchPictureBox _slot34;
        private StretchPictureBox _slot35;
        private StretchPictureBox _slot36;
        private StretchPictureBox _slot37;
        private StretchPictureBox _slot38;
        private StretchPictureBox _slot39;
        private StretchPictureBox _slot40;
        private StretchPictureBox _slot41;
        private StretchPictureBox _slot42;
        private StretchPictureBox _slot43;
        private StretchPictureBox _slot44;
        private StretchPictureBox _slot45;

        /// <summary>
        /// Read half of a paired accessor: the parameterless SlotNN method returns the box, and the
        /// one-argument overload replaces it. All 45 pairs follow this shape.
        /// </summary>
        internal virtual StretchPictureBox Slot01()
        {
            StretchPictureBox slot = _slot01;
            return slot;
        }
        /// <summary>
        /// Synchronized locks on the instance for the whole swap, so two threads replacing the same
        /// box cannot interleave the detach and attach steps.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot01(StretchPictureBox value)
        {
            // Slot01 alone is wired to Slot01_Click; every other setter uses Tile_Click. A fresh
            // delegate still works for removal because delegates compare equal when their target
            // and method match.
            EventHandler handler = new EventHandler(Slot01_Click);
            StretchPictureBox current = _slot01;
            if (current != null)
            {
                // Detaching first keeps a replaced box from still raising this control's handler
                // after it leaves the slot.
                current.Click -= handler;
            }
            _slot01 = value;
            current = _slot01;
            if (current != null)
            {
                // A null value leaves the slot empty with no handler attached.
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot02()
        {
            StretchPictureBox slot = _slot02;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot02(StretchPictureBox value)
        {
            // Same swap as Slot01 but with the shared Tile_Click handler, which finds the tile
            // through the box's stored index rather than through which slot raised the event.
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot02;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot02 = value;
            current = _slot02;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot03()
        {
            StretchPictureBox slot = _slot03;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot03(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot03;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot03 = value;
            current = _slot03;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot04()
        {
            StretchPictureBox slot = _slot04;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot04(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot04;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot04 = value;
            current = _slot04;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot05()
        {
            StretchPictureBox slot = _slot05;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot05(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot05;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot05 = value;
            current = _slot05;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot06()
        {
            StretchPictureBox slot = _slot06;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot06(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot06;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot06 = value;
            current = _slot06;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot07()
        {
            StretchPictureBox slot = _slot07;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot07(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot07;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot07 = value;
            current = _slot07;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot08()
        {
            StretchPictureBox slot = _slot08;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot08(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot08;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot08 = value;
            current = _slot08;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot09()
        {
            StretchPictureBox slot = _slot09;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot09(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot09;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot09 = value;
            current = _slot09;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot10()
        {
            StretchPictureBox slot = _slot10;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot10(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot10;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot10 = value;
            current = _slot10;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot11()
        {
            StretchPictureBox slot = _slot11;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot11(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot11;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot11 = value;
            current = _slot11;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot12()
        {
            StretchPictureBox slot = _slot12;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot12(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot12;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot12 = value;
            current = _slot12;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot13()
        {
            StretchPictureBox slot = _slot13;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot13(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot13;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot13 = value;
            current = _slot13;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot14()
        {
            StretchPictureBox slot = _slot14;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot14(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot14;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot14 = value;
            current = _slot14;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot15()
        {
            StretchPictureBox slot = _slot15;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot15(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot15;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot15 = value;
            current = _slot15;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot16()
        {
            StretchPictureBox slot = _slot16;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot16(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot16;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot16 = value;
            current = _slot16;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot17()
        {
            StretchPictureBox slot = _slot17;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot17(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot17;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot17 = value;
            current = _slot17;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot18()
        {
            StretchPictureBox slot = _slot18;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot18(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot18;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot18 = value;
            current = _slot18;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot19()
        {
            StretchPictureBox slot = _slot19;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot19(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot19;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot19 = value;
            current = _slot19;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot20()
        {
            StretchPictureBox slot = _slot20;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot20(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot20;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot20 = value;
            current = _slot20;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot21()
        {
            StretchPictureBox slot = _slot21;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot21(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot21;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot21 = value;
            current = _slot21;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot22()
        {
            StretchPictureBox slot = _slot22;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot22(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot22;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot22 = value;
            current = _slot22;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot23()
        {
            StretchPictureBox slot = _slot23;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot23(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot23;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot23 = value;
            current = _slot23;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot24()
        {
            StretchPictureBox slot = _slot24;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot24(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot24;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot24 = value;
            current = _slot24;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot25()
        {
            StretchPictureBox slot = _slot25;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot25(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot25;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot25 = value;
            current = _slot25;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot26()
        {
            StretchPictureBox slot = _slot26;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot26(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot26;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot26 = value;
            current = _slot26;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot27()
        {
            StretchPictureBox slot = _slot27;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot27(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot27;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot27 = value;
            current = _slot27;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot28()
        {
            StretchPictureBox slot = _slot28;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot28(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot28;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot28 = value;
            current = _slot28;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot29()
        {
            StretchPictureBox slot = _slot29;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot29(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot29;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot29 = value;
            current = _slot29;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot30()
        {
            StretchPictureBox slot = _slot30;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot30(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot30;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot30 = value;
            current = _slot30;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot31()
        {
            StretchPictureBox slot = _slot31;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot31(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot31;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot31 = value;
            current = _slot31;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot32()
        {
            StretchPictureBox slot = _slot32;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot32(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot32;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot32 = value;
            current = _slot32;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot33()
        {
            StretchPictureBox slot = _slot33;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot33(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot33;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot33 = value;
            current = _slot33;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot34()
        {
            StretchPictureBox slot = _slot34;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot34(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot34;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot34 = value;
            current = _slot34;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot35()
        {
            StretchPictureBox slot = _slot35;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot35(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot35;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot35 = value;
            current = _slot35;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot36()
        {
            StretchPictureBox slot = _slot36;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot36(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot36;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot36 = value;
            current = _slot36;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot37()
        {
            StretchPictureBox slot = _slot37;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot37(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot37;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot37 = value;
            current = _slot37;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot38()
        {
            StretchPictureBox slot = _slot38;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot38(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot38;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot38 = value;
            current = _slot38;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot39()
        {
            StretchPictureBox slot = _slot39;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot39(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot39;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot39 = value;
            current = _slot39;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot40()
        {
            StretchPictureBox slot = _slot40;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot40(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot40;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot40 = value;
            current = _slot40;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot41()
        {
            StretchPictureBox slot = _slot41;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot41(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot41;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot41 = value;
            current = _slot41;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot42()
        {
            StretchPictureBox slot = _slot42;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot42(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot42;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot42 = value;
            current = _slot42;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot43()
        {
            StretchPictureBox slot = _slot43;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot43(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot43;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot43 = value;
            current = _slot43;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot44()
        {
            StretchPictureBox slot = _slot44;
            return slot;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot44(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot44;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot44 = value;
            current = _slot44;
            if (current != null)
            {
                current.Click += handler;
            }
        }
        internal virtual StretchPictureBox Slot45()
        {
            StretchPictureBox slot = _slot45;
            return slot;
        }
        /// <summary>
        /// Last slot, index 44 in _tiles, the highest index PlaceTile and RefreshTiles may use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void Slot45(StretchPictureBox value)
        {
            EventHandler handler = new EventHandler(Tile_Click);
            StretchPictureBox current = _slot45;
            if (current != null)
            {
                current.Click -= handler;
            }
            _slot45 = value;
            current = _slot45;
            if (current != null)
            {
                current.Click += handler;
            }
        }

        /// <summary>
        /// Allocates the per-tile arrays, builds the boxes, then resets every tile to an unplaced
        /// state. Nothing is drawn and no background is set here, so UpdateDateImage or
        /// SetBackgroundImage must run before PlaceTile.
        /// </summary>
        public CalendarBoard()
        {
            // All arrays are sized 45 to match the slot count; the loop below and RefreshTiles
            // both rely on indices 0–44.
            _tiles = new StretchPictureBox[45];
            _tileKinds = new TileKind[45];
            _tileCodes = new string[45];
            _tileKeys = new string[45];
            _tileImages = new System.Drawing.Image[45];
            // Must precede the _tiles assignments, because the Slot getters return null until
            // InitializeComponent has created the boxes.
            InitializeComponent();
            _tiles[0] = Slot01();
            _tiles[1] = Slot02();
            _tiles[2] = Slot03();
            _tiles[3] = Slot04();
            _tiles[4] = Slot05();
            _tiles[5] = Slot06();
            _tiles[6] = Slot07();
            _tiles[7] = Slot08();
            _tiles[8] = Slot09();
            _tiles[9] = Slot10();
            _tiles[10] = Slot11();
            _tiles[11] = Slot12();
            _tiles[12] = Slot13();
            _tiles[13] = Slot14();
            _tiles[14] = Slot15();
            _tiles[15] = Slot16();
            _tiles[16] = Slot17();
            _tiles[17] = Slot18();
            _tiles[18] = Slot19();
            _tiles[19] = Slot20();
            _tiles[20] = Slot21();
            _tiles[21] = Slot22();
            _tiles[22] = Slot23();
            _tiles[23] = Slot24();
            _tiles[24] = Slot25();
            _tiles[25] = Slot26();
            _tiles[26] = Slot27();
            _tiles[27] = Slot28();
            _tiles[28] = Slot29();
            _tiles[29] = Slot30();
            _tiles[30] = Slot31();
            _tiles[31] = Slot32();
            _tiles[32] = Slot33();
            _tiles[33] = Slot34();
            _tiles[34] = Slot35();
            _tiles[35] = Slot36();
            _tiles[36] = Slot37();
            _tiles[37] = Slot38();
            _tiles[38] = Slot39();
            _tiles[39] = Slot40();
            _tiles[40] = Slot41();
            _tiles[41] = Slot42();
            _tiles[42] = Slot43();
            _tiles[43] = Slot44();
            _tiles[44] = Slot45();
            // The do-while runs for index 0 through 44, 45 passes, resetting each tile's stored
            // state.
            int index = 0;
            do
            {
                // Empty marks an unplaced tile. GetTileIcon has no case for it and would return
                // its default icon.
                _tileKinds[index] = TileKind.Empty;
                _tileCodes[index] = StringTable.GetText4();
                _tileKeys[index] = StringTable.GetText4();
                _tileImages[index] = null;
                // These four state images replace the nulls InitializeComponent set on each box;
                // PlaceTile later overwrites only the hover image.
                _tiles[index].SetDisabledImage(AppResources.GetBitmap96());
                _tiles[index].SetPressedImage(AppResources.GetBitmap96());
                _tiles[index].SetEnabledImage(AppResources.GetBitmap96());
                _tiles[index].SetHoverImage(AppResources.GetBitmap96());
                index = checked(index + 1);
            }
            while (index <= 44);
        }

        /// <summary>
        /// Creates each box through its setter so the Click handler attaches. It then gives every
        /// box a transparent back colour, stretch sizing, size 120 by 110, no tab stop and Visible
        /// false. Locations lie on a grid stepping 135 across and 125 down from (25,25), though
        /// PlaceTile recomputes Left and Top from the index anyway. SetTileIndex gets the slot
        /// number minus one, the same index the constructor uses in _tiles. Slots 1–32 also load
        /// Image from the resource manager. BeginInit and EndInit bracket the property setting, and
        /// the control itself is sized 1260 by 670.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CalendarBoard));
            Slot01(new StretchPictureBox());
            Slot02(new StretchPictureBox());
            Slot03(new StretchPictureBox());
            Slot04(new StretchPictureBox());
            Slot05(new StretchPictureBox());
            Slot06(new StretchPictureBox());
            Slot07(new StretchPictureBox());
            Slot08(new StretchPictureBox());
            Slot09(new StretchPictureBox());
            Slot10(new StretchPictureBox());
            Slot11(new StretchPictureBox());
            Slot12(new StretchPictureBox());
            Slot13(new StretchPictureBox());
            Slot14(new StretchPictureBox());
            Slot15(new StretchPictureBox());
            Slot16(new StretchPictureBox());
            Slot17(new StretchPictureBox());
            Slot18(new StretchPictureBox());
            Slot19(new StretchPictureBox());
            Slot20(new StretchPictureBox());
            Slot21(new StretchPictureBox());
            Slot22(new StretchPictureBox());
            Slot23(new StretchPictureBox());
            Slot24(new StretchPictureBox());
            Slot25(new StretchPictureBox());
            Slot26(new StretchPictureBox());
            Slot27(new StretchPictureBox());
            Slot28(new StretchPictureBox());
            Slot29(new StretchPictureBox());
            Slot30(new StretchPictureBox());
            Slot31(new StretchPictureBox());
            Slot32(new StretchPictureBox());
            Slot33(new StretchPictureBox());
            Slot34(new StretchPictureBox());
            Slot35(new StretchPictureBox());
            Slot36(new StretchPictureBox());
            Slot37(new StretchPictureBox());
            Slot38(new StretchPictureBox());
            Slot39(new StretchPictureBox());
            Slot40(new StretchPictureBox());
            Slot41(new StretchPictureBox());
            Slot42(new StretchPictureBox());
            Slot43(new StretchPictureBox());
            Slot44(new StretchPictureBox());
            Slot45(new StretchPictureBox());
            ((ISupportInitialize)Slot01()).BeginInit();
            ((ISupportInitialize)Slot02()).BeginInit();
            ((ISupportInitialize)Slot03()).BeginInit();
            ((ISupportInitialize)Slot04()).BeginInit();
            ((ISupportInitialize)Slot05()).BeginInit();
            ((ISupportInitialize)Slot06()).BeginInit();
            ((ISupportInitialize)Slot07()).BeginInit();
            ((ISupportInitialize)Slot08()).BeginInit();
            ((ISupportInitialize)Slot09()).BeginInit();
            ((ISupportInitialize)Slot10()).BeginInit();
            ((ISupportInitialize)Slot11()).BeginInit();
            ((ISupportInitialize)Slot12()).BeginInit();
            ((ISupportInitialize)Slot13()).BeginInit();
            ((ISupportInitialize)Slot14()).BeginInit();
            ((ISupportInitialize)Slot15()).BeginInit();
            ((ISupportInitialize)Slot16()).BeginInit();
            ((ISupportInitialize)Slot17()).BeginInit();
            ((ISupportInitialize)Slot18()).BeginInit();
            ((ISupportInitialize)Slot19()).BeginInit();
            ((ISupportInitialize)Slot20()).BeginInit();
            ((ISupportInitialize)Slot21()).BeginInit();
            ((ISupportInitialize)Slot22()).BeginInit();
            ((ISupportInitialize)Slot23()).BeginInit();
            ((ISupportInitialize)Slot24()).BeginInit();
            ((ISupportInitialize)Slot25()).BeginInit();
            ((ISupportInitialize)Slot26()).BeginInit();
            ((ISupportInitialize)Slot27()).BeginInit();
            ((ISupportInitialize)Slot28()).BeginInit();
            ((ISupportInitialize)Slot29()).BeginInit();
            ((ISupportInitialize)Slot30()).BeginInit();
            ((ISupportInitialize)Slot31()).BeginInit();
            ((ISupportInitialize)Slot32()).BeginInit();
            ((ISupportInitialize)Slot33()).BeginInit();
            ((ISupportInitialize)Slot34()).BeginInit();
            ((ISupportInitialize)Slot35()).BeginInit();
            ((ISupportInitialize)Slot36()).BeginInit();
            ((ISupportInitialize)Slot37()).BeginInit();
            ((ISupportInitialize)Slot38()).BeginInit();
            ((ISupportInitialize)Slot39()).BeginInit();
            ((ISupportInitialize)Slot40()).BeginInit();
            ((ISupportInitialize)Slot41()).BeginInit();
            ((ISupportInitialize)Slot42()).BeginInit();
            ((ISupportInitialize)Slot43()).BeginInit();
            ((ISupportInitialize)Slot44()).BeginInit();
            ((ISupportInitialize)Slot45()).BeginInit();
            SuspendLayout();
            Slot01().BackColor = Color.Transparent;
            Slot01().BackgroundImageLayout = ImageLayout.None;
            Slot01().ErrorImage = null;
            Slot01().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot01().Image = (Image)resources.GetObject(StringTable.GetLiteral5271());
            Slot01().SetDisabledImage(null);
            Slot01().SetPressedImage(null);
            Slot01().SetEnabledImage(null);
            Slot01().SetHoverImage(null);
            Slot01().InitialImage = null;
            Slot01().Location = new Point(25, 25);
            Slot01().Margin = new Padding(15, 30, 15, 30);
            Slot01().Name = StringTable.GetLiteral5272();
            Slot01().SetTileIndex(0);
            ((ScaledPictureBox)Slot01()).SetLeftOffset(0);
            Slot01().SetWidthOffset(0);
            Slot01().Size = new Size(120, 110);
            Slot01().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot01().TabIndex = 0;
            Slot01().TabStop = false;
            Slot01().Visible = false;
            Slot02().BackColor = Color.Transparent;
            Slot02().BackgroundImageLayout = ImageLayout.None;
            Slot02().ErrorImage = null;
            Slot02().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot02().Image = (Image)resources.GetObject(StringTable.GetLiteral5273());
            Slot02().SetDisabledImage(null);
            Slot02().SetPressedImage(null);
            Slot02().SetEnabledImage(null);
            Slot02().SetHoverImage(null);
            Slot02().InitialImage = null;
            Slot02().Location = new Point(25, 150);
            Slot02().Margin = new Padding(15, 30, 15, 30);
            Slot02().Name = StringTable.GetLiteral5274();
            Slot02().SetTileIndex(1);
            ((ScaledPictureBox)Slot02()).SetLeftOffset(0);
            Slot02().SetWidthOffset(0);
            Slot02().Size = new Size(120, 110);
            Slot02().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot02().TabIndex = 1;
            Slot02().TabStop = false;
            Slot02().Visible = false;
            Slot03().BackColor = Color.Transparent;
            Slot03().BackgroundImageLayout = ImageLayout.None;
            Slot03().ErrorImage = null;
            Slot03().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot03().Image = (Image)resources.GetObject(StringTable.GetLiteral5275());
            Slot03().SetDisabledImage(null);
            Slot03().SetPressedImage(null);
            Slot03().SetEnabledImage(null);
            Slot03().SetHoverImage(null);
            Slot03().InitialImage = null;
            Slot03().Location = new Point(25, 275);
            Slot03().Margin = new Padding(15, 30, 15, 30);
            Slot03().Name = StringTable.GetLiteral5276();
            Slot03().SetTileIndex(2);
            ((ScaledPictureBox)Slot03()).SetLeftOffset(0);
            Slot03().SetWidthOffset(0);
            Slot03().Size = new Size(120, 110);
            Slot03().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot03().TabIndex = 2;
            Slot03().TabStop = false;
            Slot03().Visible = false;
            Slot04().BackColor = Color.Transparent;
            Slot04().BackgroundImageLayout = ImageLayout.None;
            Slot04().ErrorImage = null;
            Slot04().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot04().Image = (Image)resources.GetObject(StringTable.GetLiteral5277());
            Slot04().SetDisabledImage(null);
            Slot04().SetPressedImage(null);
            Slot04().SetEnabledImage(null);
            Slot04().SetHoverImage(null);
            Slot04().InitialImage = null;
            Slot04().Location = new Point(25, 400);
            Slot04().Margin = new Padding(15, 30, 15, 30);
            Slot04().Name = StringTable.GetLiteral5278();
            Slot04().SetTileIndex(3);
            ((ScaledPictureBox)Slot04()).SetLeftOffset(0);
            Slot04().SetWidthOffset(0);
            Slot04().Size = new Size(120, 110);
            Slot04().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot04().TabIndex = 3;
            Slot04().TabStop = false;
            Slot04().Visible = false;
            Slot05().BackColor = Color.Transparent;
            Slot05().BackgroundImageLayout = ImageLayout.None;
            Slot05().ErrorImage = null;
            Slot05().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot05().Image = (Image)resources.GetObject(StringTable.GetLiteral5279());
            Slot05().SetDisabledImage(null);
            Slot05().SetPressedImage(null);
            Slot05().SetEnabledImage(null);
            Slot05().SetHoverImage(null);
            Slot05().InitialImage = null;
            Slot05().Location = new Point(25, 525);
            Slot05().Margin = new Padding(15, 30, 15, 30);
            Slot05().Name = StringTable.GetLiteral5280();
            Slot05().SetTileIndex(4);
            ((ScaledPictureBox)Slot05()).SetLeftOffset(0);
            Slot05().SetWidthOffset(0);
            Slot05().Size = new Size(120, 110);
            Slot05().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot05().TabIndex = 4;
            Slot05().TabStop = false;
            Slot05().Visible = false;
            Slot06().BackColor = Color.Transparent;
            Slot06().BackgroundImageLayout = ImageLayout.None;
            Slot06().ErrorImage = null;
            Slot06().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot06().Image = (Image)resources.GetObject(StringTable.GetLiteral5281());
            Slot06().SetDisabledImage(null);
            Slot06().SetPressedImage(null);
            Slot06().SetEnabledImage(null);
            Slot06().SetHoverImage(null);
            Slot06().InitialImage = null;
            Slot06().Location = new Point(160, 25);
            Slot06().Margin = new Padding(15, 30, 15, 30);
            Slot06().Name = StringTable.GetLiteral5282();
            Slot06().SetTileIndex(5);
            ((ScaledPictureBox)Slot06()).SetLeftOffset(0);
            Slot06().SetWidthOffset(0);
            Slot06().Size = new Size(120, 110);
            Slot06().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot06().TabIndex = 5;
            Slot06().TabStop = false;
            Slot06().Visible = false;
            Slot07().BackColor = Color.Transparent;
            Slot07().BackgroundImageLayout = ImageLayout.None;
            Slot07().ErrorImage = null;
            Slot07().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot07().Image = (Image)resources.GetObject(StringTable.GetLiteral5283());
            Slot07().SetDisabledImage(null);
            Slot07().SetPressedImage(null);
            Slot07().SetEnabledImage(null);
            Slot07().SetHoverImage(null);
            Slot07().InitialImage = null;
            Slot07().Location = new Point(160, 150);
            Slot07().Margin = new Padding(15, 30, 15, 30);
            Slot07().Name = StringTable.GetLiteral5284();
            Slot07().SetTileIndex(6);
            ((ScaledPictureBox)Slot07()).SetLeftOffset(0);
            Slot07().SetWidthOffset(0);
            Slot07().Size = new Size(120, 110);
            Slot07().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot07().TabIndex = 6;
            Slot07().TabStop = false;
            Slot07().Visible = false;
            Slot08().BackColor = Color.Transparent;
            Slot08().BackgroundImageLayout = ImageLayout.None;
            Slot08().ErrorImage = null;
            Slot08().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot08().Image = (Image)resources.GetObject(StringTable.GetLiteral5285());
            Slot08().SetDisabledImage(null);
            Slot08().SetPressedImage(null);
            Slot08().SetEnabledImage(null);
            Slot08().SetHoverImage(null);
            Slot08().InitialImage = null;
            Slot08().Location = new Point(160, 275);
            Slot08().Margin = new Padding(15, 30, 15, 30);
            Slot08().Name = StringTable.GetLiteral5286();
            Slot08().SetTileIndex(7);
            ((ScaledPictureBox)Slot08()).SetLeftOffset(0);
            Slot08().SetWidthOffset(0);
            Slot08().Size = new Size(120, 110);
            Slot08().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot08().TabIndex = 7;
            Slot08().TabStop = false;
            Slot08().Visible = false;
            Slot09().BackColor = Color.Transparent;
            Slot09().BackgroundImageLayout = ImageLayout.None;
            Slot09().ErrorImage = null;
            Slot09().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot09().Image = (Image)resources.GetObject(StringTable.GetLiteral5287());
            Slot09().SetDisabledImage(null);
            Slot09().SetPressedImage(null);
            Slot09().SetEnabledImage(null);
            Slot09().SetHoverImage(null);
            Slot09().InitialImage = null;
            Slot09().Location = new Point(160, 400);
            Slot09().Margin = new Padding(15, 30, 15, 30);
            Slot09().Name = StringTable.GetLiteral5288();
            Slot09().SetTileIndex(8);
            ((ScaledPictureBox)Slot09()).SetLeftOffset(0);
            Slot09().SetWidthOffset(0);
            Slot09().Size = new Size(120, 110);
            Slot09().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot09().TabIndex = 8;
            Slot09().TabStop = false;
            Slot09().Visible = false;
            Slot10().BackColor = Color.Transparent;
            Slot10().BackgroundImageLayout = ImageLayout.None;
            Slot10().ErrorImage = null;
            Slot10().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot10().Image = (Image)resources.GetObject(StringTable.GetLiteral5289());
            Slot10().SetDisabledImage(null);
            Slot10().SetPressedImage(null);
            Slot10().SetEnabledImage(null);
            Slot10().SetHoverImage(null);
            Slot10().InitialImage = null;
            Slot10().Location = new Point(160, 525);
            Slot10().Margin = new Padding(15, 30, 15, 30);
            Slot10().Name = StringTable.GetLiteral5290();
            Slot10().SetTileIndex(9);
            ((ScaledPictureBox)Slot10()).SetLeftOffset(0);
            Slot10().SetWidthOffset(0);
            Slot10().Size = new Size(120, 110);
            Slot10().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot10().TabIndex = 9;
            Slot10().TabStop = false;
            Slot10().Visible = false;
            Slot11().BackColor = Color.Transparent;
            Slot11().BackgroundImageLayout = ImageLayout.None;
            Slot11().ErrorImage = null;
            Slot11().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot11().Image = (Image)resources.GetObject(StringTable.GetLiteral5291());
            Slot11().SetDisabledImage(null);
            Slot11().SetPressedImage(null);
            Slot11().SetEnabledImage(null);
            Slot11().SetHoverImage(null);
            Slot11().InitialImage = null;
            Slot11().Location = new Point(295, 25);
            Slot11().Margin = new Padding(15, 30, 15, 30);
            Slot11().Name = StringTable.GetLiteral5292();
            Slot11().SetTileIndex(10);
            ((ScaledPictureBox)Slot11()).SetLeftOffset(0);
            Slot11().SetWidthOffset(0);
            Slot11().Size = new Size(120, 110);
            Slot11().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot11().TabIndex = 10;
            Slot11().TabStop = false;
            Slot11().Visible = false;
            Slot12().BackColor = Color.Transparent;
            Slot12().BackgroundImageLayout = ImageLayout.None;
            Slot12().ErrorImage = null;
            Slot12().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot12().Image = (Image)resources.GetObject(StringTable.GetLiteral5293());
            Slot12().SetDisabledImage(null);
            Slot12().SetPressedImage(null);
            Slot12().SetEnabledImage(null);
            Slot12().SetHoverImage(null);
            Slot12().InitialImage = null;
            Slot12().Location = new Point(295, 150);
            Slot12().Margin = new Padding(15, 30, 15, 30);
            Slot12().Name = StringTable.GetLiteral5294();
            Slot12().SetTileIndex(11);
            ((ScaledPictureBox)Slot12()).SetLeftOffset(0);
            Slot12().SetWidthOffset(0);
            Slot12().Size = new Size(120, 110);
            Slot12().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot12().TabIndex = 11;
            Slot12().TabStop = false;
            Slot12().Visible = false;
            Slot13().BackColor = Color.Transparent;
            Slot13().BackgroundImageLayout = ImageLayout.None;
            Slot13().ErrorImage = null;
            Slot13().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot13().Image = (Image)resources.GetObject(StringTable.GetLiteral5295());
            Slot13().SetDisabledImage(null);
            Slot13().SetPressedImage(null);
            Slot13().SetEnabledImage(null);
            Slot13().SetHoverImage(null);
            Slot13().InitialImage = null;
            Slot13().Location = new Point(295, 275);
            Slot13().Margin = new Padding(15, 30, 15, 30);
            Slot13().Name = StringTable.GetLiteral5296();
            Slot13().SetTileIndex(12);
            ((ScaledPictureBox)Slot13()).SetLeftOffset(0);
            Slot13().SetWidthOffset(0);
            Slot13().Size = new Size(120, 110);
            Slot13().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot13().TabIndex = 12;
            Slot13().TabStop = false;
            Slot13().Visible = false;
            Slot14().BackColor = Color.Transparent;
            Slot14().BackgroundImageLayout = ImageLayout.None;
            Slot14().ErrorImage = null;
            Slot14().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot14().Image = (Image)resources.GetObject(StringTable.GetLiteral5297());
            Slot14().SetDisabledImage(null);
            Slot14().SetPressedImage(null);
            Slot14().SetEnabledImage(null);
            Slot14().SetHoverImage(null);
            Slot14().InitialImage = null;
            Slot14().Location = new Point(295, 400);
            Slot14().Margin = new Padding(15, 30, 15, 30);
            Slot14().Name = StringTable.GetLiteral5298();
            Slot14().SetTileIndex(13);
            ((ScaledPictureBox)Slot14()).SetLeftOffset(0);
            Slot14().SetWidthOffset(0);
            Slot14().Size = new Size(120, 110);
            Slot14().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot14().TabIndex = 13;
            Slot14().TabStop = false;
            Slot14().Visible = false;
            Slot15().BackColor = Color.Transparent;
            Slot15().BackgroundImageLayout = ImageLayout.None;
            Slot15().ErrorImage = null;
            Slot15().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot15().Image = (Image)resources.GetObject(StringTable.GetLiteral5299());
            Slot15().SetDisabledImage(null);
            Slot15().SetPressedImage(null);
            Slot15().SetEnabledImage(null);
            Slot15().SetHoverImage(null);
            Slot15().InitialImage = null;
            Slot15().Location = new Point(295, 525);
            Slot15().Margin = new Padding(15, 30, 15, 30);
            Slot15().Name = StringTable.GetLiteral5300();
            Slot15().SetTileIndex(14);
            ((ScaledPictureBox)Slot15()).SetLeftOffset(0);
            Slot15().SetWidthOffset(0);
            Slot15().Size = new Size(120, 110);
            Slot15().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot15().TabIndex = 14;
            Slot15().TabStop = false;
            Slot15().Visible = false;
            Slot16().BackColor = Color.Transparent;
            Slot16().BackgroundImageLayout = ImageLayout.None;
            Slot16().ErrorImage = null;
            Slot16().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot16().Image = (Image)resources.GetObject(StringTable.GetLiteral5301());
            Slot16().SetDisabledImage(null);
            Slot16().SetPressedImage(null);
            Slot16().SetEnabledImage(null);
            Slot16().SetHoverImage(null);
            Slot16().InitialImage = null;
            Slot16().Location = new Point(430, 25);
            Slot16().Margin = new Padding(15, 30, 15, 30);
            Slot16().Name = StringTable.GetLiteral5302();
            Slot16().SetTileIndex(15);
            ((ScaledPictureBox)Slot16()).SetLeftOffset(0);
            Slot16().SetWidthOffset(0);
            Slot16().Size = new Size(120, 110);
            Slot16().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot16().TabIndex = 15;
            Slot16().TabStop = false;
            Slot16().Visible = false;
            Slot17().BackColor = Color.Transparent;
            Slot17().BackgroundImageLayout = ImageLayout.None;
            Slot17().ErrorImage = null;
            Slot17().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot17().Image = (Image)resources.GetObject(StringTable.GetLiteral5303());
            Slot17().SetDisabledImage(null);
            Slot17().SetPressedImage(null);
            Slot17().SetEnabledImage(null);
            Slot17().SetHoverImage(null);
            Slot17().InitialImage = null;
            Slot17().Location = new Point(430, 150);
            Slot17().Margin = new Padding(15, 30, 15, 30);
            Slot17().Name = StringTable.GetLiteral5304();
            Slot17().SetTileIndex(16);
            ((ScaledPictureBox)Slot17()).SetLeftOffset(0);
            Slot17().SetWidthOffset(0);
            Slot17().Size = new Size(120, 110);
            Slot17().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot17().TabIndex = 16;
            Slot17().TabStop = false;
            Slot17().Visible = false;
            Slot18().BackColor = Color.Transparent;
            Slot18().BackgroundImageLayout = ImageLayout.None;
            Slot18().ErrorImage = null;
            Slot18().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot18().Image = (Image)resources.GetObject(StringTable.GetLiteral5305());
            Slot18().SetDisabledImage(null);
            Slot18().SetPressedImage(null);
            Slot18().SetEnabledImage(null);
            Slot18().SetHoverImage(null);
            Slot18().InitialImage = null;
            Slot18().Location = new Point(430, 275);
            Slot18().Margin = new Padding(15, 30, 15, 30);
            Slot18().Name = StringTable.GetLiteral5306();
            Slot18().SetTileIndex(17);
            ((ScaledPictureBox)Slot18()).SetLeftOffset(0);
            Slot18().SetWidthOffset(0);
            Slot18().Size = new Size(120, 110);
            Slot18().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot18().TabIndex = 17;
            Slot18().TabStop = false;
            Slot18().Visible = false;
            Slot19().BackColor = Color.Transparent;
            Slot19().BackgroundImageLayout = ImageLayout.None;
            Slot19().ErrorImage = null;
            Slot19().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot19().Image = (Image)resources.GetObject(StringTable.GetLiteral5307());
            Slot19().SetDisabledImage(null);
            Slot19().SetPressedImage(null);
            Slot19().SetEnabledImage(null);
            Slot19().SetHoverImage(null);
            Slot19().InitialImage = null;
            Slot19().Location = new Point(430, 400);
            Slot19().Margin = new Padding(15, 30, 15, 30);
            Slot19().Name = StringTable.GetLiteral5308();
            Slot19().SetTileIndex(18);
            ((ScaledPictureBox)Slot19()).SetLeftOffset(0);
            Slot19().SetWidthOffset(0);
            Slot19().Size = new Size(120, 110);
            Slot19().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot19().TabIndex = 18;
            Slot19().TabStop = false;
            Slot19().Visible = false;
            Slot20().BackColor = Color.Transparent;
            Slot20().BackgroundImageLayout = ImageLayout.None;
            Slot20().ErrorImage = null;
            Slot20().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot20().Image = (Image)resources.GetObject(StringTable.GetLiteral5309());
            Slot20().SetDisabledImage(null);
            Slot20().SetPressedImage(null);
            Slot20().SetEnabledImage(null);
            Slot20().SetHoverImage(null);
            Slot20().InitialImage = null;
            Slot20().Location = new Point(430, 525);
            Slot20().Margin = new Padding(15, 30, 15, 30);
            Slot20().Name = StringTable.GetLiteral5310();
            Slot20().SetTileIndex(19);
            ((ScaledPictureBox)Slot20()).SetLeftOffset(0);
            Slot20().SetWidthOffset(0);
            Slot20().Size = new Size(120, 110);
            Slot20().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot20().TabIndex = 19;
            Slot20().TabStop = false;
            Slot20().Visible = false;
            Slot21().BackColor = Color.Transparent;
            Slot21().BackgroundImageLayout = ImageLayout.None;
            Slot21().ErrorImage = null;
            Slot21().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot21().Image = (Image)resources.GetObject(StringTable.GetLiteral5311());
            Slot21().SetDisabledImage(null);
            Slot21().SetPressedImage(null);
            Slot21().SetEnabledImage(null);
            Slot21().SetHoverImage(null);
            Slot21().InitialImage = null;
            Slot21().Location = new Point(565, 25);
            Slot21().Margin = new Padding(15, 30, 15, 30);
            Slot21().Name = StringTable.GetLiteral5312();
            Slot21().SetTileIndex(20);
            ((ScaledPictureBox)Slot21()).SetLeftOffset(0);
            Slot21().SetWidthOffset(0);
            Slot21().Size = new Size(120, 110);
            Slot21().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot21().TabIndex = 20;
            Slot21().TabStop = false;
            Slot21().Visible = false;
            Slot22().BackColor = Color.Transparent;
            Slot22().BackgroundImageLayout = ImageLayout.None;
            Slot22().ErrorImage = null;
            Slot22().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot22().Image = (Image)resources.GetObject(StringTable.GetLiteral5313());
            Slot22().SetDisabledImage(null);
            Slot22().SetPressedImage(null);
            Slot22().SetEnabledImage(null);
            Slot22().SetHoverImage(null);
            Slot22().InitialImage = null;
            Slot22().Location = new Point(565, 150);
            Slot22().Margin = new Padding(15, 30, 15, 30);
            Slot22().Name = StringTable.GetLiteral5314();
            Slot22().SetTileIndex(21);
            ((ScaledPictureBox)Slot22()).SetLeftOffset(0);
            Slot22().SetWidthOffset(0);
            Slot22().Size = new Size(120, 110);
            Slot22().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot22().TabIndex = 21;
            Slot22().TabStop = false;
            Slot22().Visible = false;
            Slot23().BackColor = Color.Transparent;
            Slot23().BackgroundImageLayout = ImageLayout.None;
            Slot23().ErrorImage = null;
            Slot23().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot23().Image = (Image)resources.GetObject(StringTable.GetLiteral5315());
            Slot23().SetDisabledImage(null);
            Slot23().SetPressedImage(null);
            Slot23().SetEnabledImage(null);
            Slot23().SetHoverImage(null);
            Slot23().InitialImage = null;
            Slot23().Location = new Point(565, 275);
            Slot23().Margin = new Padding(15, 30, 15, 30);
            Slot23().Name = StringTable.GetLiteral5316();
            Slot23().SetTileIndex(22);
            ((ScaledPictureBox)Slot23()).SetLeftOffset(0);
            Slot23().SetWidthOffset(0);
            Slot23().Size = new Size(120, 110);
            Slot23().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot23().TabIndex = 22;
            Slot23().TabStop = false;
            Slot23().Visible = false;
            Slot24().BackColor = Color.Transparent;
            Slot24().BackgroundImageLayout = ImageLayout.None;
            Slot24().ErrorImage = null;
            Slot24().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot24().Image = (Image)resources.GetObject(StringTable.GetLiteral5317());
            Slot24().SetDisabledImage(null);
            Slot24().SetPressedImage(null);
            Slot24().SetEnabledImage(null);
            Slot24().SetHoverImage(null);
            Slot24().InitialImage = null;
            Slot24().Location = new Point(565, 400);
            Slot24().Margin = new Padding(15, 30, 15, 30);
            Slot24().Name = StringTable.GetLiteral5318();
            Slot24().SetTileIndex(23);
            ((ScaledPictureBox)Slot24()).SetLeftOffset(0);
            Slot24().SetWidthOffset(0);
            Slot24().Size = new Size(120, 110);
            Slot24().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot24().TabIndex = 23;
            Slot24().TabStop = false;
            Slot24().Visible = false;
            Slot25().BackColor = Color.Transparent;
            Slot25().BackgroundImageLayout = ImageLayout.None;
            Slot25().ErrorImage = null;
            Slot25().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot25().Image = (Image)resources.GetObject(StringTable.GetLiteral5319());
            Slot25().SetDisabledImage(null);
            Slot25().SetPressedImage(null);
            Slot25().SetEnabledImage(null);
            Slot25().SetHoverImage(null);
            Slot25().InitialImage = null;
            Slot25().Location = new Point(565, 525);
            Slot25().Margin = new Padding(15, 30, 15, 30);
            Slot25().Name = StringTable.GetLiteral5320();
            Slot25().SetTileIndex(24);
            ((ScaledPictureBox)Slot25()).SetLeftOffset(0);
            Slot25().SetWidthOffset(0);
            Slot25().Size = new Size(120, 110);
            Slot25().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot25().TabIndex = 24;
            Slot25().TabStop = false;
            Slot25().Visible = false;
            Slot26().BackColor = Color.Transparent;
            Slot26().BackgroundImageLayout = ImageLayout.None;
            Slot26().ErrorImage = null;
            Slot26().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot26().Image = (Image)resources.GetObject(StringTable.GetLiteral5321());
            Slot26().SetDisabledImage(null);
            Slot26().SetPressedImage(null);
            Slot26().SetEnabledImage(null);
            Slot26().SetHoverImage(null);
            Slot26().InitialImage = null;
            Slot26().Location = new Point(700, 25);
            Slot26().Margin = new Padding(15, 30, 15, 30);
            Slot26().Name = StringTable.GetLiteral5322();
            Slot26().SetTileIndex(25);
            ((ScaledPictureBox)Slot26()).SetLeftOffset(0);
            Slot26().SetWidthOffset(0);
            Slot26().Size = new Size(120, 110);
            Slot26().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot26().TabIndex = 25;
            Slot26().TabStop = false;
            Slot26().Visible = false;
            Slot27().BackColor = Color.Transparent;
            Slot27().BackgroundImageLayout = ImageLayout.None;
            Slot27().ErrorImage = null;
            Slot27().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot27().Image = (Image)resources.GetObject(StringTable.GetLiteral5323());
            Slot27().SetDisabledImage(null);
            Slot27().SetPressedImage(null);
            Slot27().SetEnabledImage(null);
            Slot27().SetHoverImage(null);
            Slot27().InitialImage = null;
            Slot27().Location = new Point(700, 150);
            Slot27().Margin = new Padding(15, 30, 15, 30);
            Slot27().Name = StringTable.GetLiteral5324();
            Slot27().SetTileIndex(26);
            ((ScaledPictureBox)Slot27()).SetLeftOffset(0);
            Slot27().SetWidthOffset(0);
            Slot27().Size = new Size(120, 110);
            Slot27().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot27().TabIndex = 26;
            Slot27().TabStop = false;
            Slot27().Visible = false;
            Slot28().BackColor = Color.Transparent;
            Slot28().BackgroundImageLayout = ImageLayout.None;
            Slot28().ErrorImage = null;
            Slot28().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot28().Image = (Image)resources.GetObject(StringTable.GetLiteral5325());
            Slot28().SetDisabledImage(null);
            Slot28().SetPressedImage(null);
            Slot28().SetEnabledImage(null);
            Slot28().SetHoverImage(null);
            Slot28().InitialImage = null;
            Slot28().Location = new Point(700, 275);
            Slot28().Margin = new Padding(15, 30, 15, 30);
            Slot28().Name = StringTable.GetLiteral5326();
            Slot28().SetTileIndex(27);
            ((ScaledPictureBox)Slot28()).SetLeftOffset(0);
            Slot28().SetWidthOffset(0);
            Slot28().Size = new Size(120, 110);
            Slot28().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot28().TabIndex = 27;
            Slot28().TabStop = false;
            Slot28().Visible = false;
            Slot29().BackColor = Color.Transparent;
            Slot29().BackgroundImageLayout = ImageLayout.None;
            Slot29().ErrorImage = null;
            Slot29().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot29().Image = (Image)resources.GetObject(StringTable.GetLiteral5327());
            Slot29().SetDisabledImage(null);
            Slot29().SetPressedImage(null);
            Slot29().SetEnabledImage(null);
            Slot29().SetHoverImage(null);
            Slot29().InitialImage = null;
            Slot29().Location = new Point(700, 400);
            Slot29().Margin = new Padding(15, 30, 15, 30);
            Slot29().Name = StringTable.GetLiteral5328();
            Slot29().SetTileIndex(28);
            ((ScaledPictureBox)Slot29()).SetLeftOffset(0);
            Slot29().SetWidthOffset(0);
            Slot29().Size = new Size(120, 110);
            Slot29().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot29().TabIndex = 28;
            Slot29().TabStop = false;
            Slot29().Visible = false;
            Slot30().BackColor = Color.Transparent;
            Slot30().BackgroundImageLayout = ImageLayout.None;
            Slot30().ErrorImage = null;
            Slot30().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot30().Image = (Image)resources.GetObject(StringTable.GetLiteral5329());
            Slot30().SetDisabledImage(null);
            Slot30().SetPressedImage(null);
            Slot30().SetEnabledImage(null);
            Slot30().SetHoverImage(null);
            Slot30().InitialImage = null;
            Slot30().Location = new Point(700, 525);
            Slot30().Margin = new Padding(15, 30, 15, 30);
            Slot30().Name = StringTable.GetLiteral5330();
            Slot30().SetTileIndex(29);
            ((ScaledPictureBox)Slot30()).SetLeftOffset(0);
            Slot30().SetWidthOffset(0);
            Slot30().Size = new Size(120, 110);
            Slot30().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot30().TabIndex = 29;
            Slot30().TabStop = false;
            Slot30().Visible = false;
            Slot31().BackColor = Color.Transparent;
            Slot31().BackgroundImageLayout = ImageLayout.None;
            Slot31().ErrorImage = null;
            Slot31().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot31().Image = (Image)resources.GetObject(StringTable.GetLiteral5331());
            Slot31().SetDisabledImage(null);
            Slot31().SetPressedImage(null);
            Slot31().SetEnabledImage(null);
            Slot31().SetHoverImage(null);
            Slot31().InitialImage = null;
            Slot31().Location = new Point(835, 25);
            Slot31().Margin = new Padding(15, 30, 15, 30);
            Slot31().Name = StringTable.GetLiteral5332();
            Slot31().SetTileIndex(30);
            ((ScaledPictureBox)Slot31()).SetLeftOffset(0);
            Slot31().SetWidthOffset(0);
            Slot31().Size = new Size(120, 110);
            Slot31().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot31().TabIndex = 30;
            Slot31().TabStop = false;
            Slot31().Visible = false;
            Slot32().BackColor = Color.Transparent;
            Slot32().BackgroundImageLayout = ImageLayout.None;
            Slot32().ErrorImage = null;
            Slot32().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot32().Image = (Image)resources.GetObject(StringTable.GetLiteral5333());
            Slot32().SetDisabledImage(null);
            Slot32().SetPressedImage(null);
            Slot32().SetEnabledImage(null);
            Slot32().SetHoverImage(null);
            Slot32().InitialImage = null;
            Slot32().Location = new Point(835, 150);
            Slot32().Margin = new Padding(15, 30, 15, 30);
            Slot32().Name = StringTable.GetLiteral5334();
            Slot32().SetTileIndex(31);
            ((ScaledPictureBox)Slot32()).SetLeftOffset(0);
            Slot32().SetWidthOffset(0);
            Slot32().Size = new Size(120, 110);
            Slot32().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot32().TabIndex = 31;
            Slot32().TabStop = false;
            Slot32().Visible = false;
            Slot33().BackColor = Color.Transparent;
            Slot33().BackgroundImageLayout = ImageLayout.None;
            Slot33().ErrorImage = null;
            Slot33().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot33().SetDisabledImage(null);
            Slot33().SetPressedImage(null);
            Slot33().SetEnabledImage(null);
            Slot33().SetHoverImage(null);
            Slot33().InitialImage = null;
            Slot33().Location = new Point(835, 275);
            Slot33().Margin = new Padding(15, 30, 15, 30);
            Slot33().Name = StringTable.GetLiteral5335();
            Slot33().SetTileIndex(32);
            ((ScaledPictureBox)Slot33()).SetLeftOffset(0);
            Slot33().SetWidthOffset(0);
            Slot33().Size = new Size(120, 110);
            Slot33().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot33().TabIndex = 12;
            Slot33().TabStop = false;
            Slot33().Visible = false;
            Slot34().BackColor = Color.Transparent;
            Slot34().BackgroundImageLayout = ImageLayout.None;
            Slot34().ErrorImage = null;
            Slot34().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot34().SetDisabledImage(null);
            Slot34().SetPressedImage(null);
            Slot34().SetEnabledImage(null);
            Slot34().SetHoverImage(null);
            Slot34().InitialImage = null;
            Slot34().Location = new Point(835, 400);
            Slot34().Margin = new Padding(15, 30, 15, 30);
            Slot34().Name = StringTable.GetLiteral5336();
            Slot34().SetTileIndex(33);
            ((ScaledPictureBox)Slot34()).SetLeftOffset(0);
            Slot34().SetWidthOffset(0);
            Slot34().Size = new Size(120, 110);
            Slot34().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot34().TabIndex = 13;
            Slot34().TabStop = false;
            Slot34().Visible = false;
            Slot35().BackColor = Color.Transparent;
            Slot35().BackgroundImageLayout = ImageLayout.None;
            Slot35().ErrorImage = null;
            Slot35().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot35().SetDisabledImage(null);
            Slot35().SetPressedImage(null);
            Slot35().SetEnabledImage(null);
            Slot35().SetHoverImage(null);
            Slot35().InitialImage = null;
            Slot35().Location = new Point(835, 525);
            Slot35().Margin = new Padding(15, 30, 15, 30);
            Slot35().Name = StringTable.GetLiteral5337();
            Slot35().SetTileIndex(34);
            ((ScaledPictureBox)Slot35()).SetLeftOffset(0);
            Slot35().SetWidthOffset(0);
            Slot35().Size = new Size(120, 110);
            Slot35().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot35().TabIndex = 14;
            Slot35().TabStop = false;
            Slot35().Visible = false;
            Slot36().BackColor = Color.Transparent;
            Slot36().BackgroundImageLayout = ImageLayout.None;
            Slot36().ErrorImage = null;
            Slot36().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot36().SetDisabledImage(null);
            Slot36().SetPressedImage(null);
            Slot36().SetEnabledImage(null);
            Slot36().SetHoverImage(null);
            Slot36().InitialImage = null;
            Slot36().Location = new Point(970, 25);
            Slot36().Margin = new Padding(15, 30, 15, 30);
            Slot36().Name = StringTable.GetLiteral5338();
            Slot36().SetTileIndex(35);
            ((ScaledPictureBox)Slot36()).SetLeftOffset(0);
            Slot36().SetWidthOffset(0);
            Slot36().Size = new Size(120, 110);
            Slot36().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot36().TabIndex = 15;
            Slot36().TabStop = false;
            Slot36().Visible = false;
            Slot37().BackColor = Color.Transparent;
            Slot37().BackgroundImageLayout = ImageLayout.None;
            Slot37().ErrorImage = null;
            Slot37().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot37().SetDisabledImage(null);
            Slot37().SetPressedImage(null);
            Slot37().SetEnabledImage(null);
            Slot37().SetHoverImage(null);
            Slot37().InitialImage = null;
            Slot37().Location = new Point(970, 275);
            Slot37().Margin = new Padding(15, 30, 15, 30);
            Slot37().Name = StringTable.GetLiteral5339();
            Slot37().SetTileIndex(36);
            ((ScaledPictureBox)Slot37()).SetLeftOffset(0);
            Slot37().SetWidthOffset(0);
            Slot37().Size = new Size(120, 110);
            Slot37().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot37().TabIndex = 16;
            Slot37().TabStop = false;
            Slot37().Visible = false;
            Slot38().BackColor = Color.Transparent;
            Slot38().BackgroundImageLayout = ImageLayout.None;
            Slot38().ErrorImage = null;
            Slot38().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot38().SetDisabledImage(null);
            Slot38().SetPressedImage(null);
            Slot38().SetEnabledImage(null);
            Slot38().SetHoverImage(null);
            Slot38().InitialImage = null;
            Slot38().Location = new Point(970, 150);
            Slot38().Margin = new Padding(15, 30, 15, 30);
            Slot38().Name = StringTable.GetLiteral5340();
            Slot38().SetTileIndex(37);
            ((ScaledPictureBox)Slot38()).SetLeftOffset(0);
            Slot38().SetWidthOffset(0);
            Slot38().Size = new Size(120, 110);
            Slot38().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot38().TabIndex = 17;
            Slot38().TabStop = false;
            Slot38().Visible = false;
            Slot39().BackColor = Color.Transparent;
            Slot39().BackgroundImageLayout = ImageLayout.None;
            Slot39().ErrorImage = null;
            Slot39().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot39().SetDisabledImage(null);
            Slot39().SetPressedImage(null);
            Slot39().SetEnabledImage(null);
            Slot39().SetHoverImage(null);
            Slot39().InitialImage = null;
            Slot39().Location = new Point(970, 400);
            Slot39().Margin = new Padding(15, 30, 15, 30);
            Slot39().Name = StringTable.GetLiteral5341();
            Slot39().SetTileIndex(38);
            ((ScaledPictureBox)Slot39()).SetLeftOffset(0);
            Slot39().SetWidthOffset(0);
            Slot39().Size = new Size(120, 110);
            Slot39().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot39().TabIndex = 18;
            Slot39().TabStop = false;
            Slot39().Visible = false;
            Slot40().BackColor = Color.Transparent;
            Slot40().BackgroundImageLayout = ImageLayout.None;
            Slot40().ErrorImage = null;
            Slot40().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot40().SetDisabledImage(null);
            Slot40().SetPressedImage(null);
            Slot40().SetEnabledImage(null);
            Slot40().SetHoverImage(null);
            Slot40().InitialImage = null;
            Slot40().Location = new Point(970, 525);
            Slot40().Margin = new Padding(15, 30, 15, 30);
            Slot40().Name = StringTable.GetLiteral5342();
            Slot40().SetTileIndex(39);
            ((ScaledPictureBox)Slot40()).SetLeftOffset(0);
            Slot40().SetWidthOffset(0);
            Slot40().Size = new Size(120, 110);
            Slot40().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot40().TabIndex = 19;
            Slot40().TabStop = false;
            Slot40().Visible = false;
            Slot41().BackColor = Color.Transparent;
            Slot41().BackgroundImageLayout = ImageLayout.None;
            Slot41().ErrorImage = null;
            Slot41().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot41().SetDisabledImage(null);
            Slot41().SetPressedImage(null);
            Slot41().SetEnabledImage(null);
            Slot41().SetHoverImage(null);
            Slot41().InitialImage = null;
            Slot41().Location = new Point(1105, 25);
            Slot41().Margin = new Padding(15, 30, 15, 30);
            Slot41().Name = StringTable.GetLiteral5343();
            Slot41().SetTileIndex(40);
            ((ScaledPictureBox)Slot41()).SetLeftOffset(0);
            Slot41().SetWidthOffset(0);
            Slot41().Size = new Size(120, 110);
            Slot41().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot41().TabIndex = 20;
            Slot41().TabStop = false;
            Slot41().Visible = false;
            Slot42().BackColor = Color.Transparent;
            Slot42().BackgroundImageLayout = ImageLayout.None;
            Slot42().ErrorImage = null;
            Slot42().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot42().SetDisabledImage(null);
            Slot42().SetPressedImage(null);
            Slot42().SetEnabledImage(null);
            Slot42().SetHoverImage(null);
            Slot42().InitialImage = null;
            Slot42().Location = new Point(1105, 150);
            Slot42().Margin = new Padding(15, 30, 15, 30);
            Slot42().Name = StringTable.GetLiteral5344();
            Slot42().SetTileIndex(41);
            ((ScaledPictureBox)Slot42()).SetLeftOffset(0);
            Slot42().SetWidthOffset(0);
            Slot42().Size = new Size(120, 110);
            Slot42().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot42().TabIndex = 21;
            Slot42().TabStop = false;
            Slot42().Visible = false;
            Slot43().BackColor = Color.Transparent;
            Slot43().BackgroundImageLayout = ImageLayout.None;
            Slot43().ErrorImage = null;
            Slot43().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot43().SetDisabledImage(null);
            Slot43().SetPressedImage(null);
            Slot43().SetEnabledImage(null);
            Slot43().SetHoverImage(null);
            Slot43().InitialImage = null;
            Slot43().Location = new Point(1105, 275);
            Slot43().Margin = new Padding(15, 30, 15, 30);
            Slot43().Name = StringTable.GetLiteral5345();
            Slot43().SetTileIndex(42);
            ((ScaledPictureBox)Slot43()).SetLeftOffset(0);
            Slot43().SetWidthOffset(0);
            Slot43().Size = new Size(120, 110);
            Slot43().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot43().TabIndex = 22;
            Slot43().TabStop = false;
            Slot43().Visible = false;
            Slot44().BackColor = Color.Transparent;
            Slot44().BackgroundImageLayout = ImageLayout.None;
            Slot44().ErrorImage = null;
            Slot44().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot44().SetDisabledImage(null);
            Slot44().SetPressedImage(null);
            Slot44().SetEnabledImage(null);
            Slot44().SetHoverImage(null);
            Slot44().InitialImage = null;
            Slot44().Location = new Point(1105, 400);
            Slot44().Margin = new Padding(15, 30, 15, 30);
            Slot44().Name = StringTable.GetLiteral5346();
            Slot44().SetTileIndex(43);
            ((ScaledPictureBox)Slot44()).SetLeftOffset(0);
            Slot44().SetWidthOffset(0);
            Slot44().Size = new Size(120, 110);
            Slot44().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot44().TabIndex = 23;
            Slot44().TabStop = false;
            Slot44().Visible = false;
            Slot45().BackColor = Color.Transparent;
            Slot45().BackgroundImageLayout = ImageLayout.None;
            Slot45().ErrorImage = null;
            Slot45().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Slot45().SetDisabledImage(null);
            Slot45().SetPressedImage(null);
            Slot45().SetEnabledImage(null);
            Slot45().SetHoverImage(null);
            Slot45().InitialImage = null;
            Slot45().Location = new Point(1105, 525);
            Slot45().Margin = new Padding(15, 30, 15, 30);
            Slot45().Name = StringTable.GetLiteral5347();
            Slot45().SetTileIndex(44);
            ((ScaledPictureBox)Slot45()).SetLeftOffset(0);
            Slot45().SetWidthOffset(0);
            Slot45().Size = new Size(120, 110);
            Slot45().SizeMode = PictureBoxSizeMode.StretchImage;
            Slot45().TabIndex = 24;
            Slot45().TabStop = false;
            Slot45().Visible = false;
            Controls.Add(Slot01());
            Controls.Add(Slot02());
            Controls.Add(Slot03());
            Controls.Add(Slot04());
            Controls.Add(Slot05());
            Controls.Add(Slot06());
            Controls.Add(Slot07());
            Controls.Add(Slot08());
            Controls.Add(Slot09());
            Controls.Add(Slot10());
            Controls.Add(Slot11());
            Controls.Add(Slot12());
            Controls.Add(Slot13());
            Controls.Add(Slot14());
            Controls.Add(Slot15());
            Controls.Add(Slot16());
            Controls.Add(Slot17());
            Controls.Add(Slot18());
            Controls.Add(Slot19());
            Controls.Add(Slot20());
            Controls.Add(Slot21());
            Controls.Add(Slot22());
            Controls.Add(Slot23());
            Controls.Add(Slot24());
            Controls.Add(Slot25());
            Controls.Add(Slot26());
            Controls.Add(Slot27());
            Controls.Add(Slot28());
            Controls.Add(Slot29());
            Controls.Add(Slot30());
            Controls.Add(Slot31());
            Controls.Add(Slot32());
            Controls.Add(Slot33());
            Controls.Add(Slot34());
            Controls.Add(Slot35());
            Controls.Add(Slot36());
            Controls.Add(Slot37());
            Controls.Add(Slot38());
            Controls.Add(Slot39());
            Controls.Add(Slot40());
            Controls.Add(Slot41());
            Controls.Add(Slot42());
            Controls.Add(Slot43());
            Controls.Add(Slot44());
            Controls.Add(Slot45());
            Name = StringTable.GetLiteral5348();
            Size = new Size(1260, 670);
            ((ISupportInitialize)Slot01()).EndInit();
            ((ISupportInitialize)Slot02()).EndInit();
            ((ISupportInitialize)Slot03()).EndInit();
            ((ISupportInitialize)Slot04()).EndInit();
            ((ISupportInitialize)Slot05()).EndInit();
            ((ISupportInitialize)Slot06()).EndInit();
            ((ISupportInitialize)Slot07()).EndInit();
            ((ISupportInitialize)Slot08()).EndInit();
            ((ISupportInitialize)Slot09()).EndInit();
            ((ISupportInitialize)Slot10()).EndInit();
            ((ISupportInitialize)Slot11()).EndInit();
            ((ISupportInitialize)Slot12()).EndInit();
            ((ISupportInitialize)Slot13()).EndInit();
            ((ISupportInitialize)Slot14()).EndInit();
            ((ISupportInitialize)Slot15()).EndInit();
            ((ISupportInitialize)Slot16()).EndInit();
            ((ISupportInitialize)Slot17()).EndInit();
            ((ISupportInitialize)Slot18()).EndInit();
            ((ISupportInitialize)Slot19()).EndInit();
            ((ISupportInitialize)Slot20()).EndInit();
            ((ISupportInitialize)Slot21()).EndInit();
            ((ISupportInitialize)Slot22()).EndInit();
            ((ISupportInitialize)Slot23()).EndInit();
            ((ISupportInitialize)Slot24()).EndInit();
            ((ISupportInitialize)Slot25()).EndInit();
            ((ISupportInitialize)Slot26()).EndInit();
            ((ISupportInitialize)Slot27()).EndInit();
            ((ISupportInitialize)Slot28()).EndInit();
            ((ISupportInitialize)Slot29()).EndInit();
            ((ISupportInitialize)Slot30()).EndInit();
            ((ISupportInitialize)Slot31()).EndInit();
            ((ISupportInitialize)Slot32()).EndInit();
            ((ISupportInitialize)Slot33()).EndInit();
            ((ISupportInitialize)Slot34()).EndInit();
            ((ISupportInitialize)Slot35()).EndInit();
            ((ISupportInitialize)Slot36()).EndInit();
            ((ISupportInitialize)Slot37()).EndInit();
            ((ISupportInitialize)Slot38()).EndInit();
            ((ISupportInitialize)Slot39()).EndInit();
            ((ISupportInitialize)Slot40()).EndInit();
            ((ISupportInitialize)Slot41()).EndInit();
            ((ISupportInitialize)Slot42()).EndInit();
            ((ISupportInitialize)Slot43()).EndInit();
            ((ISupportInitialize)Slot44()).EndInit();
            ((ISupportInitialize)Slot45()).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Returns a new bitmap of the same size with a fixed amount added to the red, green and
        /// blue channels. The source is not changed, and the caller owns the result.
        /// </summary>
        private Image Brighten(Image source, int amount)
        {
            Image original = source;
            // The channel shift as a fraction of full scale. Amount 64 gives 64/255 ≈ 0.251, so a
            // channel at 100 of 255 ends near 164, and results above 255 clamp at 255. Amount 20
            // gives about 0.078.
            float offset = amount / 255f;
            // Target bitmap; the Graphics below draws into it and is disposed before the bitmap is
            // returned.
            Image result = new Bitmap(original.Width, original.Height);
            Graphics graphics = Graphics.FromImage(result);
            // Five-by-five colour matrix. The identity in the first four rows keeps each channel,
            // and the last row is the translation row, adding offset to red, green and blue. Its
            // fourth entry adds 1 to alpha, which clamps to fully opaque, so the returned bitmap
            // has no transparent pixels.
            float[][] matrixRows = new[]
            {
                new[]
                {
                    1f,
                    0f,
                    0f,
                    0f,
                    0f
                },
                new[]
                {
                    0f,
                    1f,
                    0f,
                    0f,
                    0f
                },
                new[]
                {
                    0f,
                    0f,
                    1f,
                    0f,
                    0f
                },
                new[]
                {
                    0f,
                    0f,
                    0f,
                    1f,
                    0f
                },
                new[]
                {
                    offset,
                    offset,
                    offset,
                    1f,
                    1f
                }
            };
            System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix(matrixRows);
            System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes();
            attributes.SetColorMatrix(colorMatrix);
            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bicubic;
            // The destination rectangle equals the source size, so each pixel maps to itself and
            // only its colour changes.
            graphics.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height), 0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);
            // The attributes and Graphics are released here; the bitmap itself is returned
            // undisposed for the caller.
            attributes.Dispose();
            graphics.Dispose();
            Image brightened = result;
            return brightened;
        }

        /// <summary>
        /// Moves and sizes the box at index, builds a background crop, a normal image (crop plus
        /// icon plus caption) and a hover image, and paints the normal image into the board
        /// background. It then stores kind, code, key and crop for later clicks. It requires
        /// BackgroundImage and _cleanBackground from SetBackgroundImage, and an index in 0–44.
        /// Calling it again for the same index draws a fresh image built from the clean copy over
        /// that area.
        /// </summary>
        public void PlaceTile(int index, TileKind kind, string code, string key, string caption)
        {
            // Graphics.FromImage throws if BackgroundImage is null, so a background must be set
            // before the first call.
            Graphics boardGraphics = Graphics.FromImage(BackgroundImage);
            Image icon = null;
            StringFormat format = new StringFormat();
            System.Drawing.Drawing2D.GraphicsPath textPath = new System.Drawing.Drawing2D.GraphicsPath();
            System.Drawing.Drawing2D.GraphicsPath shadowPath1 = new System.Drawing.Drawing2D.GraphicsPath();
            System.Drawing.Drawing2D.GraphicsPath shadowPath2 = new System.Drawing.Drawing2D.GraphicsPath();
            System.Drawing.Drawing2D.GraphicsPath shadowPath3 = new System.Drawing.Drawing2D.GraphicsPath();
            Brush foreBrush = null;
            Brush backBrush = null;
            // Tiles fill columns top to bottom, five per column. Index 7 gives row 7 % 5 = 2 and
            // column (7 − 2) / 5 = 1.
            int row = index % 5;
            int column = checked((int)Math.Round((index - row) / 5d));
            // Layout values are scaled by the ratio DataStore.RetryLimit / DataStore.BatchSize,
            // taken one past the edge and then brought back one pixel. For index 7 at ratio 1,
            // left = round(161) − 1 = 160 and top = round(276) − 1 = 275, the designer location of
            // Slot08. At ratio 2 they become 321 and 551. A result too large for int makes the
            // checked cast throw OverflowException.
            int left = checked((int)Math.Round((column * 135 + 25 + 1d) * DataStore.RetryLimit / DataStore.BatchSize) - 1);
            int top = checked((int)Math.Round((row * 125 + 25 + 1d) * DataStore.RetryLimit / DataStore.BatchSize) - 1);
            // At ratio 1 the tile is 120 by 110, the designer size of every box.
            int width = checked((int)Math.Round(121d * DataStore.RetryLimit / DataStore.BatchSize) - 1);
            int height = checked((int)Math.Round(111d * DataStore.RetryLimit / DataStore.BatchSize) - 1);
            // Icon box inside the tile; at ratio 1 it sits at (36, 4) and is 48 by 48.
            int iconLeft = checked((int)Math.Round(37d * DataStore.RetryLimit / DataStore.BatchSize) - 1);
            int iconTop = checked((int)Math.Round(5d * DataStore.RetryLimit / DataStore.BatchSize) - 1);
            int iconWidth = checked((int)Math.Round(49d * DataStore.RetryLimit / DataStore.BatchSize) - 1);
            int iconHeight = checked((int)Math.Round(49d * DataStore.RetryLimit / DataStore.BatchSize) - 1);
            // Caption box below the icon; at ratio 1 it starts at (4, 56) and is 110 by 50.
            int textLeft = checked((int)Math.Round(5d * DataStore.RetryLimit / DataStore.BatchSize) - 1);
            int textTop = checked((int)Math.Round(57d * DataStore.RetryLimit / DataStore.BatchSize) - 1);
            int textWidth = checked((int)Math.Round(111d * DataStore.RetryLimit / DataStore.BatchSize) - 1);
            int textHeight = checked((int)Math.Round(51d * DataStore.RetryLimit / DataStore.BatchSize) - 1);
            // Position and size come from the index, so whatever Location the designer gave the
            // box is replaced here.
            _tiles[index].Left = left;
            _tiles[index].Top = top;
            _tiles[index].Height = height;
            _tiles[index].Width = width;
            string foreColorValue = AppHelpers.GetEntryValue(StringTable.pX());
            bool hasForeColor = Versioned.IsNumeric(foreColorValue);
            if (hasForeColor)
            {
                foreBrush = new SolidBrush(Color.FromArgb(Conversions.ToInteger(foreColorValue)));
            }
            string backColorValue = AppHelpers.GetEntryValue(StringTable.px());
            bool hasBackColor = Versioned.IsNumeric(backColorValue);
            if (hasBackColor)
            {
                backBrush = new SolidBrush(Color.FromArgb(Conversions.ToInteger(backColorValue)));
            }
            // Crops the tile's area out of the unpainted background. Source is the board position,
            // and target is the tile's own origin.
            Rectangle source = new Rectangle(left, top, width, height);
            Rectangle target = new Rectangle(0, 0, width, height);
            // tileImage is kept only as the stored crop in _tileImages; no icon or text is drawn
            // on it.
            Image tileImage = new Bitmap(width, height);
            Graphics tileGraphics = Graphics.FromImage(tileImage);
            tileGraphics.DrawImage(_cleanBackground, target, source, GraphicsUnit.Pixel);
            // normalImage starts as the same crop and later gets the icon and caption; it is what
            // the board shows for this tile.
            Image normalImage = new Bitmap(width, height);
            Graphics normalGraphics = Graphics.FromImage(normalImage);
            normalGraphics.DrawImage(_cleanBackground, target, source, GraphicsUnit.Pixel);
            // The hover image is derived now, before any icon or text is added, so brightening
            // touches only the background. Icon and caption are then drawn on both images at full
            // strength.
            Image hoverImage = Brighten(normalImage, 64);
            Graphics hoverGraphics = Graphics.FromImage(hoverImage);
            // Copies unbrightened pixels back at each corner: a 2-by-2 block plus one pixel beyond
            // it along each edge, six pixels per corner. As a result, the brightened frame shows
            // clipped corners.
            source = new Rectangle(0, 0, 2, 2);
            target = new Rectangle(0, 0, 2, 2);
            hoverGraphics.DrawImage(normalImage, target, source, GraphicsUnit.Pixel);
            source = new Rectangle(2, 0, 1, 1);
            target = new Rectangle(2, 0, 1, 1);
            hoverGraphics.DrawImage(normalImage, target, source, GraphicsUnit.Pixel);
            source = new Rectangle(0, 2, 1, 1);
            target = new Rectangle(0, 2, 1, 1);
            hoverGraphics.DrawImage(normalImage, target, source, GraphicsUnit.Pixel);
            source = new Rectangle(checked(width - 2), 0, 2, 2);
            target = new Rectangle(checked(width - 2), 0, 2, 2);
            hoverGraphics.DrawImage(normalImage, target, source, GraphicsUnit.Pixel);
            source = new Rectangle(checked(width - 3), 0, 1, 1);
            target = new Rectangle(checked(width - 3), 0, 1, 1);
            hoverGraphics.DrawImage(normalImage, target, source, GraphicsUnit.Pixel);
            source = new Rectangle(checked(width - 1), 2, 1, 1);
            target = new Rectangle(checked(width - 1), 2, 1, 1);
            hoverGraphics.DrawImage(normalImage, target, source, GraphicsUnit.Pixel);
            source = new Rectangle(0, checked(height - 2), 2, 2);
            target = new Rectangle(0, checked(height - 2), 2, 2);
            hoverGraphics.DrawImage(normalImage, target, source, GraphicsUnit.Pixel);
            source = new Rectangle(2, checked(height - 1), 1, 1);
            target = new Rectangle(2, checked(height - 1), 1, 1);
            hoverGraphics.DrawImage(normalImage, target, source, GraphicsUnit.Pixel);
            source = new Rectangle(0, checked(height - 3), 1, 1);
            target = new Rectangle(0, checked(height - 3), 1, 1);
            hoverGraphics.DrawImage(normalImage, target, source, GraphicsUnit.Pixel);
            source = checked(new Rectangle(width - 2, height - 2, 2, 2));
            target = checked(new Rectangle(width - 2, height - 2, 2, 2));
            hoverGraphics.DrawImage(normalImage, target, source, GraphicsUnit.Pixel);
            source = checked(new Rectangle(width - 3, height - 1, 1, 1));
            target = checked(new Rectangle(width - 3, height - 1, 1, 1));
            hoverGraphics.DrawImage(normalImage, target, source, GraphicsUnit.Pixel);
            source = checked(new Rectangle(width - 1, height - 3, 1, 1));
            target = checked(new Rectangle(width - 1, height - 3, 1, 1));
            hoverGraphics.DrawImage(normalImage, target, source, GraphicsUnit.Pixel);
            // Brightens the crop by only 20 and lays that over everything inside a 3-pixel margin.
            // The hover image ends with a border 3 pixels wide that is 64 brighter and a middle
            // that is 20 brighter; at 120 by 110 the middle is (3, 3, 114, 104). This rectangle
            // never reaches the corner pixels restored above.
            Image innerImage = Brighten(normalImage, 20);
            source = checked(new Rectangle(3, 3, width - 6, height - 6));
            target = checked(new Rectangle(3, 3, width - 6, height - 6));
            hoverGraphics.DrawImage(innerImage, target, source, GraphicsUnit.Pixel);
            // The code argument becomes GetTileIcon's path, which is read as a file only for the
            // Unknown kind.
            icon = GetTileIcon(kind, code);
            normalGraphics.DrawImage(icon, iconLeft, iconTop, iconWidth, iconHeight);
            hoverGraphics.DrawImage(icon, iconLeft, iconTop, iconWidth, iconHeight);
            // Font size scales with the same ratio but without the one-pixel adjustment: 14 at
            // ratio 1, 28 at ratio 2.
            float fontSize = 14f * DataStore.RetryLimit / DataStore.BatchSize;
            FontFamily fontFamily = new FontFamily(Translator.CodePrefix);
            // Centred text with word trimming inside the caption box, so a caption too long for
            // the box is cut at a word boundary.
            format.Alignment = StringAlignment.Center;
            format.Trimming = StringTrimming.Word;
            // Three copies of the caption, offset 3, 2 and 1 pixels down and right, build a drop
            // shadow. The real text path stays at the box origin.
            RectangleF shadowRect3 = checked(new RectangleF(textLeft + 3, textTop + 3, textWidth, textHeight));
            shadowPath3.AddString(caption, fontFamily, 0, fontSize, shadowRect3, format);
            RectangleF shadowRect2 = checked(new RectangleF(textLeft + 2, textTop + 2, textWidth, textHeight));
            shadowPath2.AddString(caption, fontFamily, 0, fontSize, shadowRect2, format);
            RectangleF shadowRect1 = checked(new RectangleF(textLeft + 1, textTop + 1, textWidth, textHeight));
            shadowPath1.AddString(caption, fontFamily, 0, fontSize, shadowRect1, format);
            RectangleF textRect = new RectangleF(textLeft, textTop, textWidth, textHeight);
            textPath.AddString(caption, fontFamily, 0, fontSize, textRect, format);
            normalGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            normalGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Shadow pens fade with distance: alpha 102, 153 and 204 for the copies 3, 2 and 1
            // pixels away. They are drawn farthest first, so nearer copies sit on top.
            normalGraphics.DrawPath(new Pen(Color.FromArgb(102, Color.Gray)), shadowPath3);
            normalGraphics.DrawPath(new Pen(Color.FromArgb(153, Color.Gray)), shadowPath2);
            normalGraphics.DrawPath(new Pen(Color.FromArgb(204, Color.Gray)), shadowPath1);
            // The caption is filled and outlined in yellow after the shadows, so it covers where
            // they overlap it.
            normalGraphics.FillPath(Brushes.Yellow, textPath);
            normalGraphics.DrawPath(new Pen(Color.Yellow), textPath);
            // The same shadow and caption sequence is repeated on the hover image, so the text
            // looks identical in both states.
            hoverGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            hoverGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            hoverGraphics.DrawPath(new Pen(Color.FromArgb(102, Color.Gray)), shadowPath3);
            hoverGraphics.DrawPath(new Pen(Color.FromArgb(153, Color.Gray)), shadowPath2);
            hoverGraphics.DrawPath(new Pen(Color.FromArgb(204, Color.Gray)), shadowPath1);
            hoverGraphics.FillPath(Brushes.Yellow, textPath);
            hoverGraphics.DrawPath(new Pen(Color.Yellow), textPath);
            // The finished normal image is painted into the board background, not onto the box;
            // the box receives only the hover image below.
            boardGraphics.DrawImage(normalImage, left, top, width, height);
            bool hasForeBrush = foreBrush != null;
            if (hasForeBrush)
            {
                foreBrush.Dispose();
            }

            bool hasBackBrush = backBrush != null;
            if (hasBackBrush)
            {
                backBrush.Dispose();
            }

            // Paths and Graphics objects are released here; tileImage and hoverImage stay alive
            // because they are stored below.
            textPath.Dispose();
            shadowPath1.Dispose();
            shadowPath2.Dispose();
            shadowPath3.Dispose();
            tileGraphics.Dispose();
            normalGraphics.Dispose();
            hoverGraphics.Dispose();
            boardGraphics.Dispose();
            // State is recorded only after all drawing succeeded. If anything above throws, the
            // arrays keep the previous placement for this index.
            _tileKinds[index] = kind;
            _tileCodes[index] = code;
            _tileKeys[index] = key;
            _tileImages[index] = tileImage;
            // Only the hover state image is replaced; the disabled, pressed and enabled images
            // keep what the constructor set.
            _tiles[index].SetHoverImage(hoverImage);
            // Making the box visible last means it can take clicks only once its key is stored.
            _tiles[index].Visible = true;
        }

        /// <summary>
        /// Chooses and installs the board background, checked in order: a configured image file,
        /// then the licensed image, then date windows around four dates from FestivalDates, and
        /// finally a default image. The first match wins. Each branch passes an offset that
        /// SetBackgroundImage applies only in busy mode.
        /// </summary>
        public void UpdateDateImage()
        {
            // Each date is computed for the current year and compared against today below.
            System.DateTime today = DateAndTime.Today;
            System.DateTime newYear = FestivalDates.LunarNewYear(today.Year);
            today = DateAndTime.Today;
            System.DateTime springFestival = FestivalDates.SpringFestivalBySwitch(today.Year);
            today = DateAndTime.Today;
            System.DateTime midAutumn = FestivalDates.MidAutumnDate(today.Year);
            today = DateAndTime.Today;
            // Stepping back one month before taking the year makes early January use the previous
            // year's date from ChristmasDate. That lets the 14-day window after it still match
            // across the year boundary.
            today = today.AddMonths(-1);
            System.DateTime christmas = FestivalDates.ChristmasDate(today.Year);
            // Path read from the setting keyed by StringTable.pw() and upper-cased before the
            // existence check. A missing file falls through to the built-in images.
            string imagePath = AppHelpers.GetEntryValue(StringTable.pw()).ToUpper();
            bool hasCustomImage = File.Exists(imagePath);
            if (hasCustomImage)
            {
                // Image.FromFile loads the file into a new Image, which becomes the drawing source
                // for both background copies.
                SetBackgroundImage(Image.FromFile(imagePath), 100);
            }
            else
            {
                // Licensed installs always get GetBitmap24 with offset 100 and skip every date
                // check.
                bool isLicensed = AppConfig.IsLicensed;
                if (isLicensed)
                {
                    SetBackgroundImage(AppResources.GetBitmap24(), 100);
                }
                else
                {
                    bool nearNewYear;
                    // Inclusive window from 3 days before through 14 days after, 18 days in all.
                    // The comparisons use >= and <= on DateTime.Compare, so the endpoints
                    // themselves count.
                    if (DateTime.Compare(DateAndTime.Today, newYear.AddDays(-3d)) >= 0)
                    {
                        nearNewYear = DateTime.Compare(DateAndTime.Today, newYear.AddDays(14d)) <= 0;
                    }
                    else
                    {
                        nearNewYear = false;
                    }
                    bool showNewYear = nearNewYear;
                    if (showNewYear)
                    {
                        bool oddNewYear;
                        // Takes the fourth character of the date's default string form, which
                        // follows the current culture's date format, and checks it against five
                        // table strings. A match with any of LoadString496, 500, 504, 508 or 512
                        // picks GetBitmap22 with offset 0. Anything else picks GetBitmap23 with
                        // offset 100.
                        if (Operators.CompareString(newYear.ToString().Substring(3, 1), StringTable.LoadString496(), false) != 0 && Operators.CompareString(newYear.ToString().Substring(3, 1), StringTable.LoadString500(), false) != 0 && Operators.CompareString(newYear.ToString().Substring(3, 1), StringTable.LoadString504(), false) != 0 && Operators.CompareString(newYear.ToString().Substring(3, 1), StringTable.LoadString508(), false) != 0)
                        {
                            oddNewYear = Operators.CompareString(newYear.ToString().Substring(3, 1), StringTable.LoadString512(), false) == 0;
                        }
                        else
                        {
                            oddNewYear = true;
                        }
                        bool useFirstNewYearImage = oddNewYear;
                        if (useFirstNewYearImage)
                        {
                            SetBackgroundImage(AppResources.GetBitmap22(), 0);
                        }
                        else
                        {
                            SetBackgroundImage(AppResources.GetBitmap23(), 100);
                        }
                    }
                    else
                    {
                        bool nearSpringFestival;
                        // Checked only when the first window missed: 9 days before through 3 days
                        // after, 13 days inclusive, using GetBitmap20 with offset 97.
                        if (DateTime.Compare(DateAndTime.Today, springFestival.AddDays(-9d)) >= 0)
                        {
                            nearSpringFestival = DateTime.Compare(DateAndTime.Today, springFestival.AddDays(3d)) <= 0;
                        }
                        else
                        {
                            nearSpringFestival = false;
                        }
                        bool showSpringFestival = nearSpringFestival;
                        if (showSpringFestival)
                        {
                            SetBackgroundImage(AppResources.GetBitmap20(), 97);
                        }
                        else
                        {
                            bool nearMidAutumn;
                            // Third window, 7 days before through 3 after, 11 days inclusive,
                            // using GetBitmap21 with offset 0.
                            if (DateTime.Compare(DateAndTime.Today, midAutumn.AddDays(-7d)) >= 0)
                            {
                                nearMidAutumn = DateTime.Compare(DateAndTime.Today, midAutumn.AddDays(3d)) <= 0;
                            }
                            else
                            {
                                nearMidAutumn = false;
                            }
                            bool showMidAutumn = nearMidAutumn;
                            if (showMidAutumn)
                            {
                                SetBackgroundImage(AppResources.GetBitmap21(), 0);
                            }
                            else
                            {
                                bool nearChristmas;
                                // Fourth window, 14 days on each side, 29 days inclusive, around
                                // the date taken with the one-month step back above.
                                if (DateTime.Compare(DateAndTime.Today, christmas.AddDays(-14d)) >= 0)
                                {
                                    nearChristmas = DateTime.Compare(DateAndTime.Today, christmas.AddDays(14d)) <= 0;
                                }
                                else
                                {
                                    nearChristmas = false;
                                }
                                bool showChristmas = nearChristmas;
                                if (showChristmas)
                                {
                                    bool oddChristmas;
                                    // Same fourth-character test as the first window against the
                                    // same five strings. A match gives GetBitmap25 and anything
                                    // else GetBitmap26, both with offset 30.
                                    if (Operators.CompareString(christmas.ToString().Substring(3, 1), StringTable.LoadString496(), false) != 0 && Operators.CompareString(christmas.ToString().Substring(3, 1), StringTable.LoadString500(), false) != 0 && Operators.CompareString(christmas.ToString().Substring(3, 1), StringTable.LoadString504(), false) != 0 && Operators.CompareString(christmas.ToString().Substring(3, 1), StringTable.LoadString508(), false) != 0)
                                    {
                                        oddChristmas = Operators.CompareString(christmas.ToString().Substring(3, 1), StringTable.LoadString512(), false) == 0;
                                    }
                                    else
                                    {
                                        oddChristmas = true;
                                    }
                                    bool useFirstChristmasImage = oddChristmas;
                                    if (useFirstChristmasImage)
                                    {
                                        SetBackgroundImage(AppResources.GetBitmap25(), 30);
                                    }
                                    else
                                    {
                                        SetBackgroundImage(AppResources.GetBitmap26(), 30);
                                    }
                                }
                                else
                                {
                                    // No window matched, so the default GetBitmap19 is used with
                                    // offset 200.
                                    SetBackgroundImage(AppResources.GetBitmap19(), 200);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tile 0 is placed with a fixed caption built from AppConfig.LastFileName. Each returned
        /// row then fills the next tile from 1 upward, and tiles left without a row are hidden. A
        /// background must already be set, since every placement paints into it.
        /// </summary>
        public void RefreshTiles()
        {
            SchemaNode query = new SchemaNode();
            // Tile 0 goes through MyServices.Forms.MainForm.DesktopPanel rather than this
            // instance, with kind Raised and StringTable.GetText4() as both code and key. Clicking
            // tile 0 runs Slot01_Click, which does not read the key.
            MyServices.Forms.MainForm.DesktopPanel.PlaceTile(0, TileKind.Raised, StringTable.GetText4(), StringTable.GetText4(), Translator.Translate(StringTable.GetLiteral5349(), StringTable.GetLiteral5350(), AppConfig.LastFileName));
            // Busy mode limits the loop to tiles 1–34; otherwise it runs through 44. In busy mode
            // tiles 35–44 are neither placed nor hidden here, so they keep whatever visibility
            // they had.
            bool isBusy = AppConfig.IsBusy;
            int tileCount;
            if (isBusy)
            {
                tileCount = 35;
            }
            else
            {
                tileCount = 45;
            }

            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.Scope;
            query.Note = StringTable.Ne();
            // Name lists the three qualified columns that the loop reads back by their plain names
            // kZ, NG and Ng, joined by StringTable.GetText37().
            string columns = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.Ne(), StringTable.kZ());
            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.Ne(), StringTable.NG());
            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.Ne(), StringTable.Ng());
            query.Name = columns;
            query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.Ne(), StringTable.GetLiteral5351()) + StringTable.GetLiteral5352();
            query.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.Ne(), StringTable.kZ());
            query.Width = 0;
            query.Precision = AppConfig.WindowWidth;
            query.Destination = StringTable.Ni();
            // Rows are used in the order the table returns them, and that order alone decides
            // which tile each row lands on.
            System.Data.DataTable table = StartupChecks.ActiveStore.QueryTable(query);
            int rowIndex = 0;
            int lastTile = checked(tileCount - 1);
            int tile = 1;
            // Tiles and rows advance together. With 3 rows and no busy mode, rows 0–2 go to tiles
            // 1–3 and tiles 4–44 are hidden. With more rows than tiles, the extra rows are never
            // read.
            for (; tile <= lastTile; tile = checked(tile + 1))
            {
                bool hasRow = rowIndex < table.Rows.Count;
                if (hasRow)
                {
                    // ToString turns a DBNull cell into an empty string, so missing values reach
                    // the caption logic as empty text.
                    string key = table.Rows[rowIndex][StringTable.kZ()].ToString();
                    string name = table.Rows[rowIndex][StringTable.NG()].ToString();
                    string localName = table.Rows[rowIndex][StringTable.Ng()].ToString();
                    bool hasLocalName;
                    // The localized name is used only when Translator.IsSupportedLanguage accepts
                    // StringTable.GetText4() and the name is non-empty; otherwise the plain name
                    // becomes the caption.
                    if (Translator.IsSupportedLanguage(StringTable.GetText4()))
                    {
                        hasLocalName = localName.Length > 0;
                    }
                    else
                    {
                        hasLocalName = false;
                    }
                    bool useLocalName = hasLocalName;
                    string caption;
                    if (useLocalName)
                    {
                        caption = localName;
                    }
                    else
                    {
                        caption = name;
                    }
                    // If the chosen name is empty, StringTable.CachedString249() supplies the
                    // caption.
                    bool noCaption = caption.Length == 0;
                    if (noCaption)
                    {
                        caption = StringTable.CachedString249();
                    }
                    // Every row tile gets the same code. None of the kinds chosen below is
                    // Unknown, so GetTileIcon never reads it as a file path.
                    string code = StringTable.GetText4();
                    // First character of the plain name, upper-cased. An empty name stays empty
                    // and goes through the same comparisons.
                    string letter = name.Length > 0 ? name.Substring(0, 1).ToUpper() : name;
                    TileKind kind;
                    // Comparisons are binary and case-sensitive (the false argument), checked top
                    // to bottom with the first match winning. The ten strings here give
                    // OtherLetter, then 26 single strings map to LetterA through LetterZ.
                    if (Operators.CompareString(letter, StringTable.CachedString272(), false) == 0
                        || Operators.CompareString(letter, StringTable.LoadString496(), false) == 0
                        || Operators.CompareString(letter, StringTable.LoadString498(), false) == 0
                        || Operators.CompareString(letter, StringTable.LoadString500(), false) == 0
                        || Operators.CompareString(letter, StringTable.LoadString502(), false) == 0
                        || Operators.CompareString(letter, StringTable.LoadString504(), false) == 0
                        || Operators.CompareString(letter, StringTable.LoadString506(), false) == 0
                        || Operators.CompareString(letter, StringTable.LoadString508(), false) == 0
                        || Operators.CompareString(letter, StringTable.LoadString510(), false) == 0
                        || Operators.CompareString(letter, StringTable.LoadString512(), false) == 0)
                    {
                        kind = TileKind.OtherLetter;
                    }
                    else if (Operators.CompareString(letter, StringTable.CachedString238(), false) == 0)
                    {
                        kind = TileKind.LetterA;
                    }
                    else if (Operators.CompareString(letter, StringTable.Vp(), false) == 0)
                    {
                        kind = TileKind.LetterB;
                    }
                    else if (Operators.CompareString(letter, StringTable.CachedString306(), false) == 0)
                    {
                        kind = TileKind.LetterC;
                    }
                    else if (Operators.CompareString(letter, StringTable.CachedString323(), false) == 0)
                    {
                        kind = TileKind.LetterD;
                    }
                    else if (Operators.CompareString(letter, StringTable.VQ(), false) == 0)
                    {
                        kind = TileKind.LetterE;
                    }
                    else if (Operators.CompareString(letter, StringTable.Vq(), false) == 0)
                    {
                        kind = TileKind.LetterF;
                    }
                    else if (Operators.CompareString(letter, StringTable.Wk(), false) == 0)
                    {
                        kind = TileKind.LetterG;
                    }
                    else if (Operators.CompareString(letter, StringTable.WL(), false) == 0)
                    {
                        kind = TileKind.LetterH;
                    }
                    else if (Operators.CompareString(letter, StringTable.CachedString307(), false) == 0)
                    {
                        kind = TileKind.LetterI;
                    }
                    else if (Operators.CompareString(letter, StringTable.XL(), false) == 0)
                    {
                        kind = TileKind.LetterJ;
                    }
                    else if (Operators.CompareString(letter, StringTable.Xl(), false) == 0)
                    {
                        kind = TileKind.LetterK;
                    }
                    else if (Operators.CompareString(letter, StringTable.CachedString308(), false) == 0)
                    {
                        kind = TileKind.LetterL;
                    }
                    else if (Operators.CompareString(letter, StringTable.CachedString309(), false) == 0)
                    {
                        kind = TileKind.LetterM;
                    }
                    else if (Operators.CompareString(letter, StringTable.CachedString310(), false) == 0)
                    {
                        kind = TileKind.LetterN;
                    }
                    else if (Operators.CompareString(letter, StringTable.aNU(), false) == 0)
                    {
                        kind = TileKind.LetterO;
                    }
                    else if (Operators.CompareString(letter, StringTable.CachedString236(), false) == 0)
                    {
                        kind = TileKind.LetterP;
                    }
                    else if (Operators.CompareString(letter, StringTable.GetLiteral5353(), false) == 0)
                    {
                        kind = TileKind.LetterQ;
                    }
                    else if (Operators.CompareString(letter, StringTable.CachedString881(), false) == 0)
                    {
                        kind = TileKind.LetterR;
                    }
                    else if (Operators.CompareString(letter, StringTable.GetLiteral5354(), false) == 0)
                    {
                        kind = TileKind.LetterS;
                    }
                    else if (Operators.CompareString(letter, StringTable.CachedString311(), false) == 0)
                    {
                        kind = TileKind.LetterT;
                    }
                    else if (Operators.CompareString(letter, StringTable.GetLiteral5355(), false) == 0)
                    {
                        kind = TileKind.LetterU;
                    }
                    else if (Operators.CompareString(letter, StringTable.GetLiteral5356(), false) == 0)
                    {
                        kind = TileKind.LetterV;
                    }
                    else if (Operators.CompareString(letter, StringTable.GetLiteral5357(), false) == 0)
                    {
                        kind = TileKind.LetterW;
                    }
                    else if (Operators.CompareString(letter, StringTable.GetLiteral5358(), false) == 0)
                    {
                        kind = TileKind.LetterX;
                    }
                    else if (Operators.CompareString(letter, StringTable.CachedString411(), false) == 0)
                    {
                        kind = TileKind.LetterY;
                    }
                    else if (Operators.CompareString(letter, StringTable.CachedString239(), false) == 0)
                    {
                        kind = TileKind.LetterZ;
                    }
                    else
                    {
                        // No comparison matched, so the tile gets OtherSymbol and its icon.
                        kind = TileKind.OtherSymbol;
                    }
                    // The tile index comes from the loop, while the row comes from rowIndex, which
                    // advances only when a row is used.
                    PlaceTile(tile, kind, code, key, caption);
                    rowIndex = checked(rowIndex + 1);
                }
                else
                {
                    // Hidden boxes receive no clicks, so Tile_Click cannot read a stale key for
                    // them. Their stored kind, key and crop are left as they were.
                    _tiles[tile].Visible = false;
                }
            }
        }

        /// <summary>
        /// Maps a tile kind to its icon bitmap. Each listed kind returns a fixed resource. Unknown
        /// loads path from disk when that file exists and otherwise falls back to GetBitmap97, the
        /// same icon every kind without a case gets.
        /// </summary>
        private Image GetTileIcon(TileKind kind, string path)
        {
            Image icon;
            switch (kind)
            {
                case TileKind.Flat:
                    icon = AppResources.GetBitmap17();
                    break;
                case TileKind.Raised:
                    icon = AppResources.GetBitmap18();
                    break;
                case TileKind.Sunken:
                    icon = AppResources.GetBitmap67();
                    break;
                case TileKind.Accent1:
                    icon = AppResources.GetBitmap65();
                    break;
                case TileKind.Accent2:
                    icon = AppResources.GetBitmap66();
                    break;
                case TileKind.Accent3:
                    icon = AppResources.GetBitmap68();
                    break;
                case TileKind.Accent4:
                    icon = AppResources.GetBitmap69();
                    break;
                case TileKind.Accent5:
                    icon = AppResources.GetBitmap70();
                    break;
                case TileKind.Accent6:
                    icon = AppResources.GetBitmap71();
                    break;
                case TileKind.Accent7:
                    icon = AppResources.GetBitmap72();
                    break;
                case TileKind.LetterA:
                    icon = AppResources.GetBitmap37();
                    break;
                case TileKind.LetterB:
                    icon = AppResources.GetBitmap39();
                    break;
                case TileKind.LetterC:
                    icon = AppResources.GetBitmap40();
                    break;
                case TileKind.LetterD:
                    icon = AppResources.GetBitmap41();
                    break;
                case TileKind.LetterE:
                    icon = AppResources.GetBitmap42();
                    break;
                case TileKind.LetterF:
                    icon = AppResources.GetBitmap43();
                    break;
                case TileKind.LetterG:
                    icon = AppResources.GetBitmap44();
                    break;
                case TileKind.LetterH:
                    icon = AppResources.GetBitmap45();
                    break;
                case TileKind.LetterI:
                    icon = AppResources.GetBitmap47();
                    break;
                case TileKind.LetterJ:
                    icon = AppResources.GetBitmap48();
                    break;
                case TileKind.LetterK:
                    icon = AppResources.GetBitmap49();
                    break;
                case TileKind.LetterL:
                    icon = AppResources.GetBitmap50();
                    break;
                case TileKind.LetterM:
                    icon = AppResources.GetBitmap51();
                    break;
                case TileKind.LetterN:
                    icon = AppResources.GetBitmap52();
                    break;
                case TileKind.LetterO:
                    icon = AppResources.GetBitmap53();
                    break;
                case TileKind.LetterP:
                    icon = AppResources.GetBitmap54();
                    break;
                case TileKind.LetterQ:
                    icon = AppResources.GetBitmap55();
                    break;
                case TileKind.LetterR:
                    icon = AppResources.GetBitmap56();
                    break;
                case TileKind.LetterS:
                    icon = AppResources.GetBitmap57();
                    break;
                case TileKind.LetterT:
                    icon = AppResources.GetBitmap58();
                    break;
                case TileKind.LetterU:
                    icon = AppResources.GetBitmap59();
                    break;
                case TileKind.LetterV:
                    icon = AppResources.GetBitmap60();
                    break;
                case TileKind.LetterW:
                    icon = AppResources.GetBitmap61();
                    break;
                case TileKind.LetterX:
                    icon = AppResources.GetBitmap62();
                    break;
                case TileKind.LetterY:
                    icon = AppResources.GetBitmap63();
                    break;
                case TileKind.LetterZ:
                    icon = AppResources.GetBitmap64();
                    break;
                case TileKind.OtherSymbol:
                    icon = AppResources.GetBitmap38();
                    break;
                case TileKind.OtherLetter:
                    icon = AppResources.GetBitmap46();
                    break;
                case TileKind.Unknown:
                    {
                        // The path argument is read only here; when called from PlaceTile it is
                        // the tile's code.
                        bool exists = File.Exists(path);
                        if (exists)
                        {
                            icon = Image.FromFile(path);
                        }
                        else
                        {
                            icon = AppResources.GetBitmap97();
                        }
                        break;
                    }
                // Covers Blank, Empty and any integer value cast to TileKind that has no case
                // above.
                default:
                    icon = AppResources.GetBitmap97();
                    break;
            }

            return icon;
        }

        /// <summary>
        /// Stretches image to the scaled board size and stores two copies. _backgroundImage is
        /// shown as BackgroundImage and painted by PlaceTile, while _cleanBackground stays
        /// unpainted as the source of tile crops. Each call makes new bitmaps, so tiles painted
        /// earlier vanish from the board until placed again, even though their boxes keep their
        /// hover images and visibility.
        /// </summary>
        public void SetBackgroundImage(Image image, int offset)
        {
            // Scaled like PlaceTile's layout. At ratio 1 this is 1260 by 670, the control size set
            // in InitializeComponent; at ratio 2 it is 2521 by 1341.
            int width = checked((int)Math.Round(1261d * DataStore.RetryLimit / DataStore.BatchSize) - 1);
            int height = checked((int)Math.Round(671d * DataStore.RetryLimit / DataStore.BatchSize) - 1);
            bool isBusy = AppConfig.IsBusy;
            if (isBusy)
            {
                // In busy mode the offset is scaled and negated to shift the image left: offset
                // 100 at ratio 1 gives −(101 − 1) = −100, and offset 0 stays 0. Outside busy mode
                // every caller's offset is ignored.
                offset = checked(-1 * ((int)Math.Round((offset + 1d) * DataStore.RetryLimit / DataStore.BatchSize) - 1));
            }
            else
            {
                offset = 0;
            }

            // The image is stretched to the full board width but starts at offset. A shift of −100
            // cuts its left 100 pixels and leaves a 100-pixel strip at the right of the bitmap
            // undrawn.
            _backgroundImage = new Bitmap(width, height);
            Graphics backgroundGraphics = Graphics.FromImage(_backgroundImage);
            backgroundGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bicubic;
            backgroundGraphics.DrawImage(image, offset, 0, width, height);
            backgroundGraphics.Dispose();
            // Drawn from the same image with the same settings, so the two bitmaps start
            // identical.
            _cleanBackground = new Bitmap(width, height);
            Graphics cleanGraphics = Graphics.FromImage(_cleanBackground);
            cleanGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bicubic;
            cleanGraphics.DrawImage(image, offset, 0, width, height);
            cleanGraphics.Dispose();
            // From here on, PlaceTile's Graphics.FromImage(BackgroundImage) draws into
            // _backgroundImage.
            BackgroundImage = _backgroundImage;
        }

        /// <summary>
        /// Click handler of the first box only. Instead of loading a record it opens
        /// MainActions.ShowSelectionDialog in Batch mode, so tile 0's stored key is never read.
        /// </summary>
        private void Slot01_Click(object sender, EventArgs e)
        {
            MainActions.ShowSelectionDialog(CompanySelectDialog.DialogMode.Batch);
        }

        /// <summary>
        /// Shared click handler for boxes 2–45. The sender must be a StretchPictureBox, which holds
        /// for every box wired to it.
        /// </summary>
        private void Tile_Click(object sender, EventArgs e)
        {
            // GetTileIndex is read here as the tile's array index. The designer stores an int
            // through SetTileIndex, and that int is what identifies the tile when it is clicked.
            int index = ((StretchPictureBox) sender).GetTileIndex();
            // The record reference is the key stored by PlaceTile, wrapped between
            // StringTable.LA() and StringTable.CachedString314(). A tile never placed still holds
            // the constructor's GetText4() key.
            MainActions.LoadRecord(StringTable.LA() + _tileKeys[index] + StringTable.CachedString314());
        }

        /// <summary>
        /// Per-tile kind stored in _tileKinds and turned into an icon by GetTileIcon. RefreshTiles
        /// produces the letter kinds, OtherLetter and OtherSymbol, and tile 0 uses Raised.
        /// </summary>
        public enum TileKind
        {
            /// <summary>
            /// Blank has no icon case and falls to GetTileIcon's default.
            /// </summary>
            Blank = 0,
            Flat = 1,
            Raised = 2,
            Sunken = 3,
            /// <summary>
            /// Accent1 to Accent7 run 11–17, each with its own bitmap in GetTileIcon.
            /// </summary>
            Accent1 = 11,
            Accent2 = 12,
            Accent3 = 13,
            Accent4 = 14,
            Accent5 = 15,
            Accent6 = 16,
            Accent7 = 17,
            /// <summary>
            /// LetterA to LetterZ run 65 to 90 in step, one per letter, and are chosen from the
            /// first character of a row's name.
            /// </summary>
            LetterA = 65,
            LetterB = 66,
            LetterC = 67,
            LetterD = 68,
            LetterE = 69,
            LetterF = 70,
            LetterG = 71,
            LetterH = 72,
            LetterI = 73,
            LetterJ = 74,
            LetterK = 75,
            LetterL = 76,
            LetterM = 77,
            LetterN = 78,
            LetterO = 79,
            LetterP = 80,
            LetterQ = 81,
            LetterR = 82,
            LetterS = 83,
            LetterT = 84,
            LetterU = 85,
            LetterV = 86,
            LetterW = 87,
            LetterX = 88,
            LetterY = 89,
            LetterZ = 90,
            /// <summary>
            /// OtherSymbol is the fallback when no letter string matched; OtherLetter is for the
            /// ten strings RefreshTiles checks first.
            /// </summary>
            OtherSymbol = 91,
            OtherLetter = 92,
            /// <summary>
            /// Unknown is the only kind whose icon comes from a file, with the code passed to
            /// PlaceTile used as the path.
            /// </summary>
            Unknown = 254,
            /// <summary>
            /// Empty is the constructor's value for every tile before placement.
            /// </summary>
            Empty = 255
        }

        public enum TileMode
        {
            Normal = 0,
            Selected = 1,
            Disabled = 2
        }
    }
}
