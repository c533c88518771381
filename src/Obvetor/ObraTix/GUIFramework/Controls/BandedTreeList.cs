using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using Obvetor.ObraTix.Filters.EwidStat;

namespace Obvetor.ObraTix.GUIFramework.Controls {
	public partial class BandedTreeList : XtraUserControl {
		#region Constants and Fields
		private List<PanelControl> bandPanelList = new List<PanelControl>();
		private int bandHeight = 20;
		private const int MinColumnWidth = 35;
		private Timer resizeTimer = new Timer();
		private bool lockButtonsResize;
		private BandedTreeListConfig currentConfig;
		private int initialTreeSize;
		#endregion

		public BandedTreeList() {
			InitializeComponent();
			// Together with the restart in XtraScrollableControlMain_Resize, this makes
			// ResizeControl run once, 500 ms after the last resize.
			resizeTimer.Interval = 500;
			resizeTimer.Tick += new EventHandler( ResizeControl );
		}

		#region public members
		/// <summary>
		/// Obiekt ObvetorTreeList
		/// </summary>
		public ObvetorTreeList TreeList {
			get {
				return this.treeListMain;
			}
		}

		/// <summary>
		/// This is the control's own list, so changes made by callers affect the control.
		/// </summary>
		public List<PanelControl> GetBandPanelList() {
			return this.bandPanelList;
		}

		public void ExpandAll() {
			try {
				// wyłącz zdarzenie zmiany węzła, to zdarzenie będzie zainicjowane na końcu operacji (poprzez SetTreeSize)
				this.treeListMain.AfterCollapse -= TreeListMain_AfterCollapse;
				this.treeListMain.AfterExpand -= TreeListMain_AfterExpand;

				this.treeListMain.ExpandAll();

				this.SetTreeSize();
			} finally {
				this.treeListMain.AfterCollapse += TreeListMain_AfterCollapse;
				this.treeListMain.AfterExpand += TreeListMain_AfterExpand;
			}
		}

		public void CollapseAll() {
			try {
				// wyłącz zdarzenie zmiany węzła, to zdarzenie będzie zainicjowane na końcu operacji (poprzez SetTreeSize)
				this.treeListMain.AfterCollapse -= TreeListMain_AfterCollapse;
				this.treeListMain.AfterExpand -= TreeListMain_AfterExpand;

				this.treeListMain.CollapseAll();

				this.SetTreeSize();
			} finally {
				this.treeListMain.AfterCollapse += TreeListMain_AfterCollapse;
				this.treeListMain.AfterExpand += TreeListMain_AfterExpand;
			}
		}

		public void SetTreeSize() {
			// oblicz (i ustaw) wysokość drzewa zawierającego daną liczbę widocznych wierszy w sposób przybliżony
			this.treeListMain.MinimumSize = new System.Drawing.Size( this.treeListMain.MinimumSize.Width, ( this.treeListMain.VisibleNodesCount + 1 ) * 19 );
			this.treeListMain.Size = new System.Drawing.Size( this.treeListMain.Size.Width, ( this.treeListMain.VisibleNodesCount + 1 ) * 19 );
		}

		public void RefreshColumnCaptions() {
			for ( int i = 0 ; i < this.treeListMain.Columns.Count ; i ++ ) {
				// Band i captions column i, so the first Columns.Count entries of BandList must
				// match the columns in order.
				this.GetButtonByBand( currentConfig.BandList[i] ).Text = this.treeListMain.Columns[i].Caption;
			}
		}

		public void SetUpBandsAndColumns( BandedTreeListConfig config ) {
			this.SetUpBandsAndColumns( config, 20 );
		}

		public void SetUpBandsAndColumns( BandedTreeListConfig config, int bandHeight ) {
			// Must run first, because levels, MaxBandLevel and owned indexes are read below.
			config.CalculateBands();

			this.currentConfig = config;

			this.bandHeight = bandHeight;

			// Keeps Band_Resize and ResizeControl from reacting while buttons are created and
			// sized. It is released just before the single fill pass at the end.
			this.lockButtonsResize = true;


			try {
				this.treeListMain.BeginUpdate();

				for ( int i = 0 ; i < config.ColumnList.Count ; i ++ ) {
					config.ColumnList[i].VisibleIndex = i;
					// The first column's minimum equals its configured width, so it can never be
					// narrowed. All other columns stop at MinColumnWidth.
					config.ColumnList[i].MinWidth = ( i == 0 ? config.ColumnList[i].Width : MinColumnWidth );
					config.ColumnList[i].OptionsColumn.AllowEdit = false;
					config.ColumnList[i].OptionsColumn.AllowMove = false;
					config.ColumnList[i].OptionsColumn.AllowSort = false;
					config.ColumnList[i].OptionsColumn.AllowMoveToCustomizationForm = false;

					this.treeListMain.Columns.AddRange( new DevExpress.XtraTreeList.Columns.TreeListColumn[] { config.ColumnList[i] } );

					this.initialTreeSize += config.ColumnList[i].Width;
				}

				// Each level row is bandHeight tall with a 1-px gap between rows, matching the row
				// offsets below. For example, 3 levels of 20 give 62.
				this.panelControlBands.Height = bandHeight * ( config.MaxBandLevel + 1 ) + config.MaxBandLevel;
				// The header panel is made very wide so that left-docked buttons are not cut off
				// while the panel is shifted left to follow horizontal scrolling.
				this.panelControlBands.Width = 32767;
				this.xtraScrollableControlMain.Top = this.panelControlBands.Height + 1;
				this.xtraScrollableControlMain.Height = this.Height - this.panelControlBands.Height - 1;

				// Once the viewport is narrower than this minimum, the outer control shows a
				// horizontal scrollbar.
				this.treeListMain.MinimumSize = new Size( this.initialTreeSize + 1, bandHeight );

				PanelControl panelControl;
				SimpleButton bandButton;
				SplitterControl bandButtonSplitter;

				try {
					this.panelControlBands.SuspendLayout();

					for ( int i = 0 ; i <= config.MaxBandLevel ; i ++ ) {
						panelControl = new PanelControl();
						panelControl.BorderStyle = BorderStyles.NoBorder;
						panelControl.Location = new System.Drawing.Point( 0, i * ( bandHeight + 1 ) );
						panelControl.Name = "panelControlBands" + i;
						panelControl.Padding = new System.Windows.Forms.Padding( 1, 0, 1, 0 );
						panelControl.MinimumSize = new System.Drawing.Size( 32767, bandHeight );
						panelControl.Size = new System.Drawing.Size( 32767, bandHeight );
						panelControl.TabIndex = i;
						panelControl.Tag = i;
						this.bandPanelList.Add( panelControl );
						this.panelControlBands.Controls.Add( panelControl );
					}

					for ( int i = 0 ; i < config.BandList.Count ; i ++ ) {
						try {
							this.bandPanelList[config.BandList[i].Level].SuspendLayout();

							bandButton = new SimpleButton();
							bandButton.AllowFocus = false;
							bandButton.ButtonStyle = BorderStyles.Simple;
							bandButton.CausesValidation = false;
							bandButton.Dock = System.Windows.Forms.DockStyle.Left;
							bandButton.Name = "simpleButton" + i;
							bandButton.Size = new System.Drawing.Size( 30, bandHeight );
							bandButton.TabIndex = i;
							bandButton.TabStop = false;
							bandButton.Text = config.BandList[i].Caption;
							bandButton.ToolTip = config.BandList[i].Caption;
							bandButton.ShowToolTips = true;
							bandButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
							bandButton.Resize += new EventHandler( Band_Resize );
							// Tag is the band's position in BandList. GetBandByButton indexes
							// BandList with it, and GetButtonByBand compares it with BandIndex, so
							// BandIndex must equal that position.
							bandButton.Tag = i;
							this.bandPanelList[config.BandList[i].Level].Controls.Add( bandButton );
							// Every control is docked Left and then brought to front, which places
							// it to the right of the ones added before. Buttons therefore appear
							// in BandList order, each followed by its splitter.
							bandButton.BringToFront();

							if ( config.BandList[i].Level == config.MaxBandLevel ) {
								// w przypadków, gdy dany band odnosi się do kolumny określonej w konfiguracji wyliczamy szerokość poniższym wzorem:
								int width = 0;
								foreach ( DevExpress.XtraTreeList.Columns.TreeListColumn column in this.treeListMain.Columns ) {
									if ( config.BandList[i].OwnedIndexesList.Contains( column.AbsoluteIndex ) ) {
										width += column.Width;
									}
								}

								// przydzielamy szerokość
								bandButton.Width = width - 1;
								// zapamientujemy obecną szerokość bandu, aby mieć ją dostępną podczas przeliczania szerokości w przypadku zmiany
								config.BandList[i].OldWidth = width - 1;
							}

							bandButtonSplitter = new SplitterControl();
							bandButtonSplitter.CausesValidation = false;
							bandButtonSplitter.Cursor = System.Windows.Forms.Cursors.SizeWE;
							// A 1-px splitter with no minimum sizes lets a drag shrink a button
							// freely; Band_Resize then clamps it to the band's minimum.
							bandButtonSplitter.MaximumSize = new Size( 1, 0 );
							bandButtonSplitter.Size = new System.Drawing.Size( 1, bandHeight );
							bandButtonSplitter.Dock = System.Windows.Forms.DockStyle.Left;
							bandButtonSplitter.Name = "splitterControl" + i;
							bandButtonSplitter.TabIndex = ( i + 1 ) * 100;
							bandButtonSplitter.TabStop = false;
							bandButtonSplitter.MinSize = 0;
							bandButtonSplitter.MinExtra = 0;
							this.bandPanelList[config.BandList[i].Level].Controls.Add( bandButtonSplitter );
							bandButtonSplitter.BringToFront();
						} finally {
							this.bandPanelList[config.BandList[i].Level].ResumeLayout();
						}
					}
				} finally {
					this.panelControlBands.ResumeLayout();
				}
			} finally {
				this.treeListMain.EndUpdate();
			}

			// dostosuj szeroksoci ramek kapelusza jako wielkość sumy szerokości band z niżego poziomu
			for ( int i = config.MaxBandLevel - 1 ; i >= 0 ; i -- ) {
				foreach ( TreeListBand band in config.BandList.Where( o => o.Level == i ) ) {
					int width = 0;
					foreach ( int index in band.OwnedIndexesList ) {
						width += config.BandList[index].OldWidth;
					}
					this.GetButtonByBand( band ).Width = width + band.OwnedIndexesList.Count - 1;
					band.OldWidth = width + band.OwnedIndexesList.Count - 1;
				}
			}

			this.lockButtonsResize = false;
			this.ResizeControl( null, null );
		}
		#endregion

		#region private members

		// procedura powoduje dostosowanie szerokości innych band do zmienionej band
		private void ResizeAllBandsByBand( TreeListBand band, int newBandWidth ) {
			// wykonuj tylko, gdy nie trwa dostosowanie szerokości ramki
			if ( !this.lockButtonsResize ) {
				// Setting any button Width raises Band_Resize again, so the flag stays set for the
				// whole redistribution to keep it from re-entering.
				lockButtonsResize = true;

				int treeWidthDifference = 0;

				// przydziel nową szerokośc dla ramek niższych poziomów. Metoda zwraca zwiększkę wymaganej szerokość w przypadku,
				// gdy jakas z niższych ramek nie może (ze względu na minimalna szerokość kolumny) otrzymać nowej (wymaganej) szerokości
				newBandWidth += this.ResizeLowerBandsByBand( band, newBandWidth, ref treeWidthDifference, false );

				// przydziel nową szerokośc dla ramek wyższych poziomów
				this.ResizeUpperBandsByBand( band, newBandWidth );

				// przydziel nową szerokość band przekazanej jako parametr
				this.GetButtonByBand( band ).Width = newBandWidth;
				band.OldWidth = newBandWidth;

				// oblicz i osutaw nową minimalną wielkość drzewa
				int hScroll = this.treeListMain.MinimumSize.Width + treeWidthDifference - this.xtraScrollableControlMain.Width;

				this.treeListMain.MinimumSize = new Size( this.treeListMain.MinimumSize.Width + treeWidthDifference, this.treeListMain.MinimumSize.Height );
				this.treeListMain.Size = new System.Drawing.Size( this.treeListMain.MinimumSize.Width, this.treeListMain.Size.Height );

				if ( hScroll <= 0 ) {
					this.xtraScrollableControlMain.HorizontalScroll.Value = 0;
				}

				lockButtonsResize = false;
			}
		}

		// w przypadku przekształcenia band, metoda powoduje przekształcenie wszystkich band wyższego rzędu do niej wchodzących
		private void ResizeUpperBandsByBand( TreeListBand band, int newBandWidth ) {
			// jeżeli TreeListBand ma rodzica, to przeskalowujemy rodzica
			if ( band.ParentBand != null ) {
				// oblicz różnice szerokości
				int widthDifference = newBandWidth - band.OldWidth;

				// pobierz obiekt button dla rodzica band przetwarzanej w aktualnej instancji procedury
				SimpleButton button = this.GetButtonByBand( band.ParentBand );

				// zmodyfikuj szerokość rodzica
				button.Width += widthDifference;

				// sprwadź czy nie trzba przeskalować jeszcze wyżej
				this.ResizeUpperBandsByBand( band.ParentBand, button.Width );

				// uaktualnij zapisaną wartość poprzedniej szerokości (używaną przy obliczeniach)
				band.ParentBand.OldWidth = button.Width;
			}
		}

		// w przypadku przekształcenia band, metoda powoduje przekształcenie wszystkich band niższego rzędu z niej wychodzących
		// parametr newBandWidth określa nową szerokość (na podstawie starej i zmiany wykonanej przez użytkownika)
		// parametr treeWidthDifference jest to wartość, o którą należy zwiększyć szerokość drzewa.
		// 		Wartość jest różna od 0 wtedy gdy podczas przydzielania szerokości rodzic spowodował, że dziecko nie może zająć szerokości
		// 		przez niego przydzielonej ze względu na minimalna szerokość kolumny
		// parametr insideRecurrent informuje czy wzywamy metodę rekurencyjnie, aby zdecydować czy określić ostateczną szerokość bieżącej ramki,
		//		czy dokonujemy pierwszego wywołania.
		private int ResizeLowerBandsByBand( TreeListBand band, int newBandWidth, ref int treeWidthDifference, bool insideRecurrent ) {
			// początkowa wartość zmiany szerokości drzewa
			int treeWidthDifferenceInside = 0;

			// pobierz stara szerokość bandu
			int oldWidth = band.OldWidth;

			// oblicz różnice szerokości
			int widthDifference = newBandWidth - oldWidth;

			int processedBandNumberFromRight = 0;

			// wyliczamy szerokość o jaką zmiania się każda kolumna
			double eachColumnDiff = widthDifference / ( double )band.ColumnCount;

			// pobierz band przypisane rodzicowi (na niższych poziomach)
			var ownedNodes = from o in this.currentConfig.BandList
							 where band.OwnedIndexesList.Contains( o.BandIndex )
							 orderby o.OldWidth / o.ColumnCount
							 select o;

			foreach ( TreeListBand node in ownedNodes ) {
				processedBandNumberFromRight++;

				if ( band.Level == this.currentConfig.MaxBandLevel ) {
					// w przypadku gdy mamy do czynienia z bandami odnoszącymi się do kolumn, to mamy do czynienia tylko z jedną kolumną
					// zapisaną jako indeks bandu

					if ( ( newBandWidth + 1 ) < currentConfig.ColumnList[band.OwnedIndexesList[0]].MinWidth ) {
						// jeżlei szerokość jest mniejsza od minimalnej szerokości, to wymagana ją dostosować oraz 
						// zw esksponować poziomy przewijak odpowiednio zmieniający szerokość drzewa
						treeWidthDifferenceInside += ( currentConfig.ColumnList[band.OwnedIndexesList[0]].MinWidth - ( newBandWidth + 1 ) );
						// przyrost zwiększamy o różnicę pomiędzy wymaganą szerokością a szerokością aktualną (która jest w tym przypadku
						// szersza od wymaganej). Ponadto dodajemy różnicę sprzed chwili.
						treeWidthDifference += ( ( newBandWidth + 1 ) - currentConfig.ColumnList[band.OwnedIndexesList[0]].Width + treeWidthDifferenceInside );
						currentConfig.ColumnList[band.OwnedIndexesList[0]].Width = currentConfig.ColumnList[band.OwnedIndexesList[0]].MinWidth;
					} else {
						// jeżeli nie, to wymaganą nowa szerokość i zwiększka się o różnicę pomiędzy nową a obecną szerokością
						treeWidthDifference += ( ( newBandWidth + 1 ) - currentConfig.ColumnList[band.OwnedIndexesList[0]].Width );
						currentConfig.ColumnList[band.OwnedIndexesList[0]].Width = newBandWidth + 1;
					}
				} else {
					var button = GetButtonByBand( node );
                    
					// jeżeli nie jest to ostatnia band, to dostosowaywane jest odpowiedni proporcjonlanie
					if ( processedBandNumberFromRight != band.OwnedIndexesList.Count ) {
						// A child may not drop below ColumnCount * MinColumnWidth. If the share
						// would push it lower, it only shrinks down to that floor. For example, a
						// 2-column child of width 80 with a -30 share becomes 70 (output -10).
						int output = ( button.Width + ( int )( eachColumnDiff * node.ColumnCount ) < node.ColumnCount * MinColumnWidth )
							? -1 * ( button.Width - node.ColumnCount * MinColumnWidth )
							: ( int )( eachColumnDiff * node.ColumnCount );

						button.Width += output;
						// Only the amount actually applied is subtracted, so the last child (see
						// the else branch) takes whatever remains, including rounding losses.
						widthDifference -= output;
					} else {
						// jest to ostatnia banda i jeżeli zachodzi sytuacja dotyczy bandy ostatniego poziomu i jej zmiana spowoduje, że będzie ona mniejsza od
						// minimalnej, to dokonujemy jej ustawienia na minimalną, wymaganym zwiększeniem szerokości drzewa
						if ( node.Level == currentConfig.MaxBandLevel && button.Width + widthDifference < MinColumnWidth ) {
							treeWidthDifferenceInside += ( MinColumnWidth - button.Width - widthDifference );
							button.Width = MinColumnWidth;
						} else {
							button.Width += widthDifference;
						}
					}

					// sprawdzimy czy dziecko przekazując zwiększeni (lub zmniejszenie) wielkości do rodzica wziął je wszystkie.
					// jeżli nie, mamy wtedy do czynienia z kolumnami, które zajęły szerokość mniejszą od przydzielonej przez bandy.
					// Występuje to w sytuacji gdy dziecko (noda z drzewa) nie może zająć szerokości minimalnej przydzielonej 
					treeWidthDifferenceInside += ResizeLowerBandsByBand( node, button.Width, ref treeWidthDifference, true );
				}
			}

			// Only nested calls fix their own band's width here. The first caller adds the
			// returned value to the dragged band itself.
			if ( insideRecurrent ) {
				this.GetButtonByBand( band ).Width = newBandWidth + treeWidthDifferenceInside;
				band.OldWidth = newBandWidth + treeWidthDifferenceInside;
			}

			return treeWidthDifferenceInside;
		}

		// metoda uruchamiana w przypadku gdy nastąpiła zmiana szerokości Band (na skutek przeciągnięcia splittera)
		private void Band_Resize( object sender, EventArgs e ) {
			// metoda uruchamiana w przypadku gdy nastąpiła zmiana szerokości Band
			if ( !lockButtonsResize && sender != null && sender is SimpleButton ) {
				// pobierz obiekt button przypisany do zmienionej ramki
				SimpleButton button = sender as SimpleButton;

				// pobierz obiekt TreeListBand przypisany do obiektu button
				TreeListBand band = GetBandByButton( sender as SimpleButton );

				// ustaw tymczasową zmienną nowej szerokości
				int newWidth = button.Width;

				// minimalna szerokość to kolumny * szerokość minimalna kolumny + glue (1) * liczba kolumn - 1
				int minWidth = band.ColumnCount * MinColumnWidth + band.ColumnCount - 1;

				// sprawdź czy zmiana szerokości nie spowodowała wyjścia poza minimalną szerokość (wynikające z szerokości kolumn glue)
				if ( newWidth < minWidth ) {

					newWidth = minWidth;
					// Clamping the width raises Resize again, so the lock keeps that second event
					// from being handled.
					lockButtonsResize = true;
					button.Width = newWidth;
					lockButtonsResize = false;
				}

				// dostosuj wszystkie pozostałe ramki
				this.ResizeAllBandsByBand( band, newWidth );
				// The tree width may have changed the scroll range, so the header is realigned
				// with the current scroll position.
				this.panelControlBands.Left = this.xtraScrollableControlMain.HorizontalScroll.Value * -1;
			}
		}

		// metoda zwraca obiekt button, przypisany dla przekazanego obiektu TreeListBand
		private SimpleButton GetButtonByBand( TreeListBand band ) {
			if ( band != null ) {
				foreach ( Control control in this.bandPanelList[band.Level].Controls ) {
					if ( control is SimpleButton && ( int )control.Tag == band.BandIndex ) {
						return control as SimpleButton;
					}
				}
			}
			return null;
		}

		// metoda zwraca obiekt TreeListBand, przypisany dla przekazanego obiektu button
		private TreeListBand GetBandByButton( SimpleButton button ) {
			if ( button != null ) {
				return this.currentConfig.BandList[( int )button.Tag];
			}
			return null;
		}
		#endregion

		/// <summary>
		/// Dostosowuje szerokość TreeListMain do szerokości DockPanelu w przypadku, gdy powstala przewijak wertykalny
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void ResizeControl( object sender, EventArgs e ) {
			// Stopping on every tick makes the timer fire only once per restart.
			resizeTimer.Stop();
			if ( this.Disposing || this.IsDisposed || this.treeListMain == null || this.treeListMain.Columns.Count == 0 || lockButtonsResize ) {
				return;
			}

			this.panelControlBands.Left = this.xtraScrollableControlMain.HorizontalScroll.Value * -1;

			var firstLevelBands = this.currentConfig.BandList.Where( o => o.Level == 0 ).ToList();

			// určíme nevyhnutnú šírku, ktorú bude zaberať zobrazené TreeView-ko
			var desiredWidth = this.xtraScrollableControlMain.ClientSize.Width - firstLevelBands.Count - 1;

			// zistíme, či všetky stĺpce zaberajú aktuálne celú šírku, k prvému nespotrebovanému stĺpcu pridáme vždy odtiaľ
			int differenceAvailble = desiredWidth - this.treeListMain.Width;

			if ( this.treeListMain.Width < desiredWidth ) {

				// odvodíme priemernú hodnotu, ktorá by mala byť pripočítaná k zobrazeným stĺpcom
				int widthToProcess = ( differenceAvailble ) / this.treeListMain.Columns.Count;

				for ( int i = firstLevelBands.Count - 1 ; i >= 0 ; i -- ) {
					if ( i != 0 ) {
						// Growing a button raises Band_Resize with the lock released, which pushes
						// the extra width down to the columns and the tree. The tree is only ever
						// widened here, never narrowed.
						this.GetButtonByBand( firstLevelBands[i] ).Width += widthToProcess * firstLevelBands[i].ColumnCount;
						firstLevelBands[i].OldWidth = this.GetButtonByBand( firstLevelBands[i] ).Width;
						// zaznamenáme spotrebované pixle
						differenceAvailble -= widthToProcess * firstLevelBands[i].ColumnCount;
					} else {
						// k poslednému neidexovanému stĺpcu pridáme aktuálne voľnú šírku
						this.GetButtonByBand( firstLevelBands[i] ).Width += differenceAvailble;
						firstLevelBands[i].OldWidth = this.GetButtonByBand( firstLevelBands[i] ).Width;
					}
				}
			}
		}

		// poniższa metoda jest uruchamiana w przypadku gdy dokonywana jest zmiana wysozkości okna Parent
		// zmieniane jest położenie strony horyzontalnej xtraScrollableControlMain
		private void XtraScrollableControlMain_Resize( object sender, EventArgs e ) {
			// jeżeli trwa niszczenie kontrolki lub nie ma zdefiniowanego bądź nie kolumn, to wyjdź z metody bez wykonywania czynności
			if ( this.Disposing || this.IsDisposed || this.treeListMain == null || this.treeListMain.Columns.Count == 0 || lockButtonsResize ) {
				return;
			}

			// ustaw wyrównanie panelu zawierującego tytuły band
			this.panelControlBands.Left = this.xtraScrollableControlMain.HorizontalScroll.Value * -1;

			resizeTimer.Stop();
			// wykonaj metode ResizeControl, która określa wielkość drzewa
			resizeTimer.Start();
		}


		private void XtraScrollableControlMain_Scroll( object sender, XtraScrollEventArgs e ) {
			if ( e.ScrollOrientation == DevExpress.XtraEditors.ScrollOrientation.HorizontalScroll ) {
				// The header moves by the negative scroll offset so the captions stay above their
				// columns.
				this.panelControlBands.Left = e.NewValue * -1;
			}
		}

		private void TreeListMain_AfterExpand( object sender, DevExpress.XtraTreeList.NodeEventArgs e ) {
			this.SetTreeSize();
		}

		private void TreeListMain_AfterCollapse( object sender, DevExpress.XtraTreeList.NodeEventArgs e ) {
			this.SetTreeSize();
		}

		private void TreeListMain_MouseWheel( object sender, MouseEventArgs e ) {
			// The wheel scrolls the outer control, since the tree is as tall as all its rows. The
			// new value is clamped to between 0 and the tree height minus the viewport height.
			int maxVerticalScroll = Math.Max( 0, this.treeListMain.Height - this.xtraScrollableControlMain.ClientSize.Height );
			int currentVerticalScroll = ( this.xtraScrollableControlMain.VerticalScroll.Value );

			if ( currentVerticalScroll - e.Delta <= 0 ) {
				this.xtraScrollableControlMain.VerticalScroll.Value = 0;
			} else if ( currentVerticalScroll - e.Delta >= maxVerticalScroll ) {
				this.xtraScrollableControlMain.VerticalScroll.Value = maxVerticalScroll;
			} else {
				this.xtraScrollableControlMain.VerticalScroll.Value = ( currentVerticalScroll - e.Delta );
			}
		}
	}
}
