/*
 * Manages one StockChartX control: it turns raw BarData arrays into price and volume series, adds
 * technical indicators, and keeps track of what has been drawn. The constructor subscribes to the
 * control's enumeration events before requesting the enumerations, so the indicator and
 * price-style catalogs fill from whatever the control reports; all later name-to-ID lookups read
 * those catalogs. AddOHLC stores the uncompressed bars in currentData, draws a compressed copy,
 * and registers an SCXDrawOHLC in Draws. UpdateOHLC_OnCompression, DrawVolumeSeries and
 * DrawNewSeries later reuse currentData. Indicators are created by AddIndicator, which goes
 * through AppendIndicator (an optional parameter dialog) and then drawIndicator, which draws the
 * indicator and appends it to Draws. Lookups by name, series or panel all search Draws from the
 * front, so the first match wins.
 */
using System;
using System.Drawing;

namespace TALRANIA.Net.CustomizedControl
{
	/// <summary>
	/// StockChartXManager 의 요약 설명입니다.
	/// </summary>
	internal class StockChartXMgr
	{
		/// <summary>
		/// The minute values have no branch in the compression switches, so they fall to the
		/// default case and the bars are drawn uncompressed.
		/// </summary>
		public enum ChartCompression {i1Minutes=1, i5Minutes=2, i10Minutes=3, i15Minutes=4, Daily=5, Weekly=6, Monthly=7, Quarterly=8, Yearly=9};

		/// <summary>
		/// Every chart call in this class goes to this control, except AddObject and
		/// Add_AverageTrueRange, which receive a control as a parameter.
		/// </summary>
		public AxSTOCKCHARTXLib.AxStockChartX StockChartX1;
		/// <summary>
		/// Holds the bars last passed to AddOHLC, before compression, so that a later compression
		/// change or volume redraw can rebuild from the original data. It stays null until AddOHLC
		/// has run.
		/// </summary>
		private BarData[] currentData = null;
		/// <summary>
		/// Registry of drawn price and indicator wrappers. GetDrawByName, GetDrawBySeriesName and
		/// the panel queries walk it in insertion order, so with duplicate names or series the
		/// earliest entry is returned.
		/// </summary>
		public System.Collections.Generic.List<SCXDraw> Draws = new System.Collections.Generic.List<SCXDraw>();
		/// <summary>
		/// Holds drawing objects separately from Draws. ClearAllDraw does not empty this list.
		/// </summary>
		public System.Collections.Generic.List<SCXDrawObject> DrawsObj = new System.Collections.Generic.List<SCXDrawObject>();
		
		/// <summary>
		/// Each volume is divided by this before it is appended, and volumePrefix is set as the
		/// axis postfix letter. For example, a volume of 2,500,000 is plotted as 2.5 and labelled
		/// with M.
		/// </summary>
		double volumeDivided = 1000000;
		string volumePrefix = "M";

        /// <summary>
        /// Registers each handler before calling its Enum method, so any events the call raises
        /// reach the handler and fill chartIndicatorList or chartPriceStyleList.
        /// </summary>
        public StockChartXMgr(AxSTOCKCHARTXLib.AxStockChartX _StockChartX)
        {
            StockChartX1 = _StockChartX;

            StockChartX1.EnumIndicator +=
                new AxSTOCKCHARTXLib._DStockChartXEvents_EnumIndicatorEventHandler(StockChartX1_EnumIndicator);

            StockChartX1.EnumIndicators();

            StockChartX1.EnumPriceStyle +=
                new AxSTOCKCHARTXLib._DStockChartXEvents_EnumPriceStyleEventHandler(StockChartX1_EnumPriceStyle);

            StockChartX1.EnumPriceStyles();
        }

		/// <summary>
		/// Empties the control's series and the Draws registry. It does not touch currentData or
		/// DrawsObj.
		/// </summary>
		public void ClearAllDraw()
		{
			// Series, Panel 제거
			StockChartX1.ClearAllSeries();
			StockChartX1.RemoveAllSeries();
			Draws.Clear();
		}

		/// <summary>
		/// Draws one symbol's bars: the four price series go on the requested panel and volume goes
		/// on a new panel below it. The stored raw data is then compressed according to comp and
		/// appended bar by bar, and the wrapper is registered in Draws last.
		/// </summary>
		public void AddOHLC(int panel, string Symbol, BarData[] ohlcvData, ChartCompression comp)
		{
			SCXDrawOHLC ohlc = new SCXDrawOHLC(Symbol);

			// Adds panels until the requested index exists. Each call overwrites panel with the
			// index AddChartPanel returns, so the series go to the last panel the loop created.
			while (StockChartX1.PanelCount < panel+1)
				panel = StockChartX1.AddChartPanel();		
			
			//Chart 기본 설정
			StockChartX1.AddSeries(ohlc.Open.Name, STOCKCHARTXLib.SeriesType.scxSeriesTypeHLC, panel);
			StockChartX1.AddSeries(ohlc.High.Name, STOCKCHARTXLib.SeriesType.scxSeriesTypeHLC, panel);
			StockChartX1.AddSeries(ohlc.Low.Name, STOCKCHARTXLib.SeriesType.scxSeriesTypeHLC, panel);
			StockChartX1.AddSeries(ohlc.Close.Name, STOCKCHARTXLib.SeriesType.scxSeriesTypeHLC, panel);	

			StockChartX1.set_SeriesColor(ohlc.Close.Name,ColorTranslator.ToOle(Color.YellowGreen));

			StockChartX1.set_ObjectSelectable(STOCKCHARTXLib.ObjectType.scxObjectTypeSeries, ohlc.Close.Name, false);

			// Volume always gets a freshly added panel, whatever the panel argument was. Its top
			// edge is placed at half the control's height.
			panel = StockChartX1.AddChartPanel();
			StockChartX1.AddSeries(ohlc.Volume.Name, STOCKCHARTXLib.SeriesType.scxSeriesTypeVolume, panel);

			StockChartX1.set_SeriesColor(ohlc.Volume.Name,ColorTranslator.ToOle(Color.Blue));
			StockChartX1.set_SeriesWeight(ohlc.Volume.Name, 3);
			StockChartX1.set_ObjectSelectable(STOCKCHARTXLib.ObjectType.scxObjectTypeVolume, ohlc.Volume.Name, false);
			StockChartX1.set_PanelY1(panel, (int)(StockChartX1.Height * 0.5));

			// The uncompressed input is saved before the switch, so recompressing later starts
			// again from daily bars rather than from an already aggregated array.
			currentData = ohlcvData;

			BarData[] aggr;

			// Daily and the minute values use the bars as given. The other values replace them
			// with the array returned by the matching BarData compressor.
			switch (comp)
			{
				case ChartCompression.Daily : aggr = ohlcvData;	break;
				case ChartCompression.Weekly : aggr = BarData.CompressWeekly(ohlcvData); break;
				case ChartCompression.Monthly : aggr = BarData.CompressMonthly(ohlcvData); break;
				case ChartCompression.Quarterly : aggr = BarData.CompressQuarterly(ohlcvData); break;
				case ChartCompression.Yearly : aggr = BarData.CompressYearly(ohlcvData); break;
				default : aggr = ohlcvData;	break;			
			}
			
			foreach (BarData bar in aggr)
				AppendDataOHLC(ohlc, bar);
			
			// Symbol and the first Update run before the max and min queries below, which read
			// values from the series just filled.
			StockChartX1.Symbol = Symbol;
			StockChartX1.Update();

			double max, min, off;

			StockChartX1.ExtraTimePrecision = false;
			StockChartX1.RealTimeXLabels = true;
			StockChartX1.DisplayTitles = true;
			StockChartX1.DisplayInfoText = false;
			StockChartX1.HorizontalSeparatorColor = StockChartX1.ChartForeColor;
			StockChartX1.HorizontalSeparators = true;
			StockChartX1.UpColor = Color.Lime;
			StockChartX1.DownColor = Color.Red;
			StockChartX1.VolumePostfixLetter = volumePrefix;

			// Pads the Y range by a tenth of the high-to-low span on each side. For example, max
			// 110 and min 90 give off = 2 and a scale of 112 down to 88. The scale is set on panel
			// 0 whatever panel was used above.
			max = StockChartX1.GetMaxValue(ohlc.High.Name);
			min = StockChartX1.GetMinValue(ohlc.Low.Name);

			off = (max - min) / 10;

			StockChartX1.SetYScale(0, max + off, min - off);
			Draws.Add(ohlc);
		}

		/// <summary>
		/// Redraws with the stored raw bars on panel 0 under a new compression. Because it goes
		/// through AddOHLC, it appends another SCXDrawOHLC to Draws.
		/// </summary>
		public void UpdateOHLC_OnCompression(string Symbol, ChartCompression comp)
		{
			// 시새 기준 으로 데이터 차트자에 적용
			AddOHLC(0, Symbol, currentData, comp);
		}

		/// <summary>
		/// Toggles the volume panel of the first registered price wrapper. If the volume series is
		/// already on a panel, showing does nothing and hiding removes the series. If it is absent,
		/// hiding does nothing and showing rebuilds it on a new panel from currentData.
		/// </summary>
		public void DrawVolumeSeries(bool isShow, ChartCompression comp)
		{
			// GetOHLCs returns an empty array rather than null when no price wrapper is
			// registered.
			SCXDrawOHLC[] ohlcs = GetOHLCs();

			// OHLC 가 없으면 See 도 엄다.
			if (ohlcs == null)
			{
				return;
			}
			if (ohlcs.Length == 0)
			{
				return;
			}

			// 있으면 움직임 없음
			int ctrlPanel = StockChartX1.GetPanelBySeriesName(ohlcs[0].Volume.Name);
			// A panel index of zero or more is taken to mean the volume series is already on the
			// chart.
			if (ctrlPanel >= 0)
			{
				if (!isShow)
				{
					StockChartX1.RemoveSeries(ohlcs[0].Volume.Name);
				}
				return;
			}

			// 없을때 안들어 간다.
			if (!isShow)
			{
				return;
			}

			// 추가
			ctrlPanel = StockChartX1.AddChartPanel();
			StockChartX1.AddSeries(ohlcs[0].Volume.Name, STOCKCHARTXLib.SeriesType.scxSeriesTypeVolume, ctrlPanel);
			StockChartX1.set_SeriesColor(ohlcs[0].Volume.Name,ColorTranslator.ToOle(Color.Blue));
			StockChartX1.set_SeriesWeight(ohlcs[0].Volume.Name, 3);
			StockChartX1.set_ObjectSelectable(STOCKCHARTXLib.ObjectType.scxObjectTypeVolume, ohlcs[0].Volume.Name, false);
			StockChartX1.set_PanelY1(ctrlPanel, (int)(StockChartX1.Height * 0.5));

			// Uses the same compression mapping as AddOHLC, so the volume points carry the same
			// dates as the price bars drawn for that compression.
			BarData[] ohlcvData = currentData;
			BarData[] aggr;
			switch (comp)
			{
				case ChartCompression.Daily: aggr = ohlcvData; break;
				case ChartCompression.Weekly: aggr = BarData.CompressWeekly(ohlcvData); break;
				case ChartCompression.Monthly: aggr = BarData.CompressMonthly(ohlcvData); break;
				case ChartCompression.Quarterly: aggr = BarData.CompressQuarterly(ohlcvData); break;
				case ChartCompression.Yearly: aggr = BarData.CompressYearly(ohlcvData); break;
				default: aggr = ohlcvData; break;
			}

			foreach (BarData bar in aggr)
			{
				StockChartX1.AppendValue(ohlcs[0].Volume.Name, bar.jDate, bar.Volume / volumeDivided);
			}

			StockChartX1.Update();
		}

		/// <summary>
		/// Adds a panel and shifts indicator series toward it. Two temporary line series, filled
		/// with the raw close prices, are moved alongside the indicators. Scanning panels from the
		/// new one down to 1, each indicator registered on panel i has its series moved from
		/// di.Panel to scxpanel, and scxpanel then becomes i. For example, with a new panel 3 and
		/// indicators on panels 2 and 1, the first moves to panel 3 and the second to panel 2. The
		/// Panel fields of the indicators are not changed.
		/// </summary>
		public void DrawNewSeries()
		{
			string s1 = "IDXIndex";
			string s2 = "IDXIndex1";

			int diblank = StockChartX1.AddChartPanel();

			// The first placeholder goes on the panel just before the new one, but never below
			// panel 1. For example, diblank 4 gives panel 3, and diblank 1 keeps panel 1.
			int scxpanel = 1; //замена var panel
			if (diblank > 1)
				scxpanel = diblank - 1;

			StockChartX1.AddSeries(s1, STOCKCHARTXLib.SeriesType.scxSeriesTypeLine, scxpanel);
			StockChartX1.set_ObjectSelectable(STOCKCHARTXLib.ObjectType.scxObjectTypeLine, s1, false);

			StockChartX1.AddSeries(s2, STOCKCHARTXLib.SeriesType.scxSeriesTypeLine, diblank);
			StockChartX1.set_ObjectSelectable(STOCKCHARTXLib.ObjectType.scxObjectTypeLine, s2, false);

			
			// Both placeholders are filled from the uncompressed stored bars, whatever compression
			// is currently shown.
			foreach(BarData bar in currentData)
			{
				StockChartX1.AppendValue(s2, bar.jDate, bar.ClosePrice);
				StockChartX1.AppendValue(s1, bar.jDate, bar.ClosePrice);
			}

			StockChartX1.Update();

			// From here scxpanel tracks the panel that the next indicator will be moved into,
			// starting with the newly added panel.
			scxpanel = diblank;

			for (int i = diblank; i > 0; i--)
			{
				for (int j = 0; j < Draws.Count; j++)
				{
					SCXDraw draw = Draws[j];
					if (typeof(SCXDrawIndicator).IsAssignableFrom(draw.GetType()))
					{
						SCXDrawIndicator di = (SCXDrawIndicator)draw;
						if (di.Panel == i)
						{
							StockChartX1.MoveSeries(s1, scxpanel, i);
							for (int x = 0; x < di.Series.Count; x++)
							{
								StockChartX1.MoveSeries(di.Series[x].Name, di.Panel, scxpanel);
							}
							StockChartX1.MoveSeries(s2, scxpanel, i);
							scxpanel = i;
						}
					}
				}
			}
			// Only the second placeholder is removed at the end. The first, IDXIndex, remains on
			// the chart.
			StockChartX1.RemoveSeries(s2);
			StockChartX1.Update();
		}

		/// <summary>
		/// Chooses a wrapper for a drawing object from its study type. Fibonacci and pitchfork
		/// objects get wrappers bound to the given control; every other type gets a plain named
		/// entry. Every call adds an entry, even when the name is already in the list.
		/// </summary>
		public void AddObject(AxSTOCKCHARTXLib.AxStockChartX scx, STOCKCHARTXLib.StudyType type, string objName)
		{
			switch (type)
			{
				case STOCKCHARTXLib.StudyType.scxObjectTypeFibo:
					DrawsObj.Add(new SCXDrawFiboRetracement(scx, objName));
					break;
				case STOCKCHARTXLib.StudyType.scxObjectTypePitchFork:
					DrawsObj.Add(new SCXDrawErrorChannels(scx, objName));
					break;
				default:
					DrawsObj.Add(new SCXDrawObject(objName));
					break;
			}
		}

		/// <summary>
		/// Removes only the first object with this name. An unknown name leaves the list unchanged.
		/// </summary>
		public void RemoveObject(string objName)
		{
			int idx = DrawsObj.FindIndex(x => x.Name == objName);
			if (idx >= 0)
			{
				DrawsObj.RemoveAt(idx);	
			}
		}

		/// <summary>
		/// Swaps a MACD for a MACD histogram, or the reverse, on the panel of the existing draw.
		/// The replacement takes a unique name and copies its settings from the old wrapper, is
		/// appended without the parameter dialog, and only then is the old wrapper deleted. Any
		/// other indicator type does nothing.
		/// </summary>
		public void ChangeIndicatorMACD(string oldName, string indName)
		{
			string n2 = indName;

			// Both lookups fall back to the first catalog entry when a name is not found, so an
			// unknown name does not return null here.
			ChartIndicatorSeries series1 = GetIndicatorByName(oldName);
			ChartIndicatorSeries series2 = GetIndicatorByName(indName);

			SCXDraw draw = GetDrawBySeriesName(oldName);
			if (draw == null)
			{
				return;
			}

			// The panel is read from the old draw's first series before that draw is deleted
			// below.
			int ipanel = GetPanelOfDraw(draw);

			int j = 0;

			// Counts existing series of the target type whose names follow the pattern "name",
			// "name 1", "name 2" and so on, in the order they are met. For example, series named
			// MACD and then MACD 1 give j = 2 and the new name MACD 2.
			if (series1.ID == STOCKCHARTXLib.Indicator.scxMACD)
			{
				for (int i = 0; i < StockChartX1.SeriesCount; i++)
				{					
					n2 = (j == 0) ? indName : indName + " " + j.ToString();					
					string n = StockChartX1.get_SeriesName(i);

					if (series2.ID == StockChartX1.GetIndicatorType(n) && n == n2)
					{
						j++;
					}						
				}
				if (j > 0)
				{					
					indName = indName + " " + j.ToString();
				}

				SCXDrawMACDHistogram ind = new SCXDrawMACDHistogram(indName, ((SCXDrawMACD)draw).Symbol);
				((SCXDrawMACDHistogram)ind).SetTransformIndicatorFromMACD((SCXDrawMACD)draw);

				// The new indicator is drawn before the old one is removed, because its settings
				// were copied from the old wrapper, which is still in Draws at this point.
				AppendIndicator(ipanel, ind, false);
				DeleteIndicator(((SCXDrawMACD)draw));

			}
			else if (series1.ID == STOCKCHARTXLib.Indicator.scxMACDHistogram)
			{
				// Uses the same suffix counting as the MACD branch above, this time for the
				// histogram-to-MACD direction.
				for (int i = 0; i < StockChartX1.SeriesCount; i++)
				{
					n2 = (j == 0) ? indName : indName + " " + j.ToString();
					string n = StockChartX1.get_SeriesName(i);

					if (series2.ID == StockChartX1.GetIndicatorType(n) && n == n2)
					{
						j++;
					}
				}
				if (j > 0)
				{
					indName = indName + " " + j.ToString();
				}

				SCXDrawMACD ind = new SCXDrawMACD(indName, ((SCXDrawMACDHistogram)draw).Symbol);
				((SCXDrawMACD)ind).SetTransformIndicatorFromMACDHistogram((SCXDrawMACDHistogram)draw);

				AppendIndicator(ipanel, ind, false);
				DeleteIndicator(((SCXDrawMACDHistogram)draw));
			}
		}

		/// <summary>
		/// Places the indicator on the panel that holds the price wrapper's first series.
		/// </summary>
		public string AddIndicator(SCXDrawOHLC ohlc, string indTypeName)
		{
			//дефолтное создание
			int p = GetPanelOfDraw(ohlc);

			return AddIndicator(ohlc, indTypeName, p);
		}

		/// <summary>
		/// Maps a catalog indicator name to a wrapper type, gives it a unique series name and draws
		/// it after the user confirms its parameters. The return value is the name used, or an
		/// empty string if the dialog was cancelled or drawing failed.
		/// </summary>
		public string AddIndicator(SCXDrawOHLC ohlc, string indTypeName, int panel)
		{
			// An unknown name resolves to the first catalog entry, so some indicator is still
			// chosen.
			ChartIndicatorSeries series = GetIndicatorByName(indTypeName);
			string indName = getUniqueIndicatorName(indTypeName);

			bool ret = true;

			switch (series.ID)
			{
				case STOCKCHARTXLib.Indicator.scxADL:
					ret = AppendIndicator(panel, new SCXDrawAccumulationSwingIndex(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxAroon:
					ret = AppendIndicator(panel, new SCXDrawAroon(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxAroonOsc:
					ret = AppendIndicator(panel, new SCXDrawAroonOscillator(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxBB:
					ret = AppendIndicator(panel, new SCXDrawBollingerBand(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxCMF:
					ret = AppendIndicator(panel, new SCXDrawChaikinMoneyFlow(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxCV:
					ret = AppendIndicator(panel, new SCXDrawChaikinVolatility(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxCMO:
					ret = AppendIndicator(panel, new SCXDrawChandeMomentumOscillator(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxCCI:
					ret = AppendIndicator(panel, new SCXDrawCommodityChannelIndex(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxCRS:
					ret = AppendIndicator(panel, new SCXDrawComparativeRelativeStrength(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxDPO:
					ret = AppendIndicator(panel, new SCXDrawDetrendedPriceOscillator(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxDMS:
					ret = AppendIndicator(panel, new SCXDrawDirectionalMovementSystem(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxEOM:
					ret = AppendIndicator(panel, new SCXDrawEaseOfMovement(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxEMA:
					ret = AppendIndicator(panel, new SCXDrawExponentialMovingAverage(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxFCB:
					ret = AppendIndicator(panel, new SCXDrawFractalChaosBands(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxFCO:
					ret = AppendIndicator(panel, new SCXDrawFractalChaosOscillator(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxHLB:
					ret = AppendIndicator(panel, new SCXDrawHighLowBands(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxHL:
					ret = AppendIndicator(panel, new SCXDrawHighMinusLow(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxHV:
					ret = AppendIndicator(panel, new SCXDrawHistoricalVolatility(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxLRF:
					ret = AppendIndicator(panel, new SCXDrawLinearRegressionForecast(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxLRI:
					ret = AppendIndicator(panel, new SCXDrawLinearRegressionIntercept(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxLRRS:
					ret = AppendIndicator(panel, new SCXDrawLinearRegressionRSquared(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxLRS:
					ret = AppendIndicator(panel, new SCXDrawLinearRegressionSlope(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxMACD:
					ret = AppendIndicator(panel, new SCXDrawMACD(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxMACDHistogram:
					ret = AppendIndicator(panel, new SCXDrawMACDHistogram(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxMI:
					ret = AppendIndicator(panel, new SCXDrawMassIndex(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxMEDIAN:
					ret = AppendIndicator(panel, new SCXDrawMedian(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxMO:
					ret = AppendIndicator(panel, new SCXDrawMomentumOscillator(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxMFI:
					ret = AppendIndicator(panel, new SCXDrawMoneyFlowIndex(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxMAE:
					ret = AppendIndicator(panel, new SCXDrawMovingAverageEnvelope(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxNVI:
					ret = AppendIndicator(panel, new SCXDrawNegativeVolumeIndex(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxOBV:
					ret = AppendIndicator(panel, new SCXDrawOnBalanceVolume(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxPSAR:
					ret = AppendIndicator(panel, new SCXDrawParabolicSAR(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxPO:
					ret = AppendIndicator(panel, new SCXDrawPriceOscillator(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxPROC:
					ret = AppendIndicator(panel, new SCXDrawPriceROC(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxPVI:
					ret = AppendIndicator(panel, new SCXDrawPositiveVolumeIndex(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxPERI:
					ret = AppendIndicator(panel, new SCXDrawPerformanceIndex(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxPVT:
					ret = AppendIndicator(panel, new SCXDrawPriceVolumeTrend(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxPNB:
					ret = AppendIndicator(panel, new SCXDrawPrimeNumberBands(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxPNO:
					ret = AppendIndicator(panel, new SCXDrawPrimeNumberOscillator(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxRO:
					ret = AppendIndicator(panel, new SCXDrawRainbowOscillator(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxRSI:
					ret = AppendIndicator(panel, new SCXDrawRelativeStrengthIndex(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxSMA:
					ret = AppendIndicator(panel, new SCXDrawSimpleMovingAverage(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxSD:
					ret = AppendIndicator(panel, new SCXDrawStandardDeviation(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxSMI:
					ret = AppendIndicator(panel, new SCXDrawStochasticMomentumIndex(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxSO:
					ret = AppendIndicator(panel, new SCXDrawStochasticOscillator(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxSI:
					ret = AppendIndicator(panel, new SCXDrawSwingIndex(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxTRIX:
					ret = AppendIndicator(panel, new SCXDrawTRIX(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxTSI:
					ret = AppendIndicator(panel, new SCXDrawTimeSeriesMovingAverage(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxTVI:
					ret = AppendIndicator(panel, new SCXDrawTradeVolumeIndex(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxTRI:
					ret = AppendIndicator(panel, new SCXDrawTriangularMovingAverage(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxTR:
					ret = AppendIndicator(panel, new SCXDrawTrueRange(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxTP:
					ret = AppendIndicator(panel, new SCXDrawTypicalPrice(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxULTIMATE:
					ret = AppendIndicator(panel, new SCXDrawUltimateOscillator(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxVIDYA:
					ret = AppendIndicator(panel, new SCXDrawVIDYA(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxVMA:
					ret = AppendIndicator(panel, new SCXDrawVariableMovingAverage(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxVHF:
					ret = AppendIndicator(panel, new SCXDrawVerticalHorizontalFilter(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxVO:
					ret = AppendIndicator(panel, new SCXDrawVolumeOscillator(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxVROC:
					ret = AppendIndicator(panel, new SCXDrawVolumeROC(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxWC:
					ret = AppendIndicator(panel, new SCXDrawWeightedClose(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxWMA:
					ret = AppendIndicator(panel, new SCXDrawWeightedMovingAverage(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxWS:
					ret = AppendIndicator(panel, new SCXDrawWellesWilderSmoothing(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxWAD:
					ret = AppendIndicator(panel, new SCXDrawWilliamsAccumulationDistribution(indName, ohlc.Name), true);
					break;

				case STOCKCHARTXLib.Indicator.scxWPR:
					ret = AppendIndicator(panel, new SCXDrawWilliamsPctR(indName, ohlc.Name), true);
					break;

				// Custom and user indicators skip drawing, but ret stays true, so the generated
				// name is returned even though nothing was added.
				case STOCKCHARTXLib.Indicator.scxCustomIndicator:
				case STOCKCHARTXLib.Indicator.scxUserIndicator:
					break;

				// Any other catalog ID is added directly as a native indicator series with green
				// and red up/down colours. No wrapper is created, so it is not registered in
				// Draws, and the lookup below finds nothing to update.
				default:
					while (StockChartX1.PanelCount < panel + 1)
						StockChartX1.AddChartPanel();

					StockChartX1.AddIndicatorSeries(
						series.ID,
						indName,
						panel,
						true);

					StockChartX1.SetSeriesUpDownColors(indName,
						(uint)ColorTranslator.ToOle(Color.Green),
						(uint)ColorTranslator.ToOle(Color.Red));

					StockChartX1.Update();
					break;
			}

			// A false result from the dialog or from drawing becomes an empty name for the caller.
			if (ret == false)
			{
				indName = "";
			}
			else
			{
				// Records the panel argument on the registered wrapper. drawIndicator may have
				// drawn the indicator on a newly added panel instead.
				SCXDrawIndicator drawn = GetDrawByName(indName) as SCXDrawIndicator;
				if (drawn != null)
				{
					drawn.Panel = panel;
				}
			}

			return indName;
		}

		/// <summary>
		/// Redraws an existing wrapper on its stored Panel without showing the dialog. The unique
		/// name is computed and returned, but the wrapper keeps its own Name.
		/// </summary>
		public string AddIndicator(SCXDrawIndicator ind)
		{
			ChartIndicatorSeries series = GetIndicatorByID(ind.IndicatorType);
			string indName = getUniqueIndicatorName(series.Name);

			// Adds panels until at least one panel exists beyond ind.Panel. For example, Panel 1
			// with two panels adds one more, giving three.
			while (ind.Panel+1 >= StockChartX1.PanelCount)
			{
				StockChartX1.AddChartPanel();
			}
			drawIndicator(ind.Panel, ind);

			return indName;
		}

		/// <summary>
		/// Adds the wrapper to Draws only when no registered draw has the same name, so registering
		/// twice is harmless.
		/// </summary>
		public void RegisterIndicator(SCXDrawIndicator ind)
		{
			if (!Draws.Exists(x => x.Name == ind.Name))
			{
				Draws.Add(ind);
			}
		}

		/// <summary>
		/// Walks Draws backwards because DeleteIndicator removes entries from the list being
		/// walked. Entries that are not indicators stay in the list; only their names are written
		/// to the console.
		/// </summary>
		public void ClearIndicator()
		{
			for (int i = Draws.Count-1; i >=0; i--)
			{
				SCXDraw draw = Draws[i];
				if (typeof(SCXDrawIndicator).IsAssignableFrom(draw.GetType()))
				{
					SCXDrawIndicator di = (SCXDrawIndicator)draw;
					DeleteIndicator(di);
				}
				else
				{
					System.Console.WriteLine(draw.Name);
				}
			}
		}

		/// <summary>
		/// Removes each of the wrapper's Series from the chart, then drops the wrapper from Draws
		/// by reference. Series held in Series2 are not removed here.
		/// </summary>
		public void DeleteIndicator(SCXDrawIndicator ind)
		{
			for (int i=0; i < ind.Series.Count; i++)
			{   
				StockChartX1.RemoveSeries(ind.Series[i].Name);			
			}

			StockChartX1.Update();
			Draws.Remove(ind);
		}

		/// <summary>
		/// Matches the exact type, so any subclass of SCXDrawOHLC is excluded, unlike the
		/// IsAssignableFrom checks used for indicators.
		/// </summary>
		public SCXDrawOHLC[] GetOHLCs()
		{
			// прихватить все OHLC'ы
			System.Collections.Generic.List<SCXDrawOHLC> ohlcs = new System.Collections.Generic.List<SCXDrawOHLC>();

			for (int i=0; i < Draws.Count; i++)
			{
				if (Draws[i].GetType() == typeof(SCXDrawOHLC))
				{						
					ohlcs.Add(Draws[i] as SCXDrawOHLC);
				}
			}
			return ohlcs.ToArray();
		}

		/// <summary>
		/// Each price wrapper's panel is read from where its close series currently sits on the
		/// control, not from a stored field.
		/// </summary>
		public int[] GetPanelsContainOHLC()
		{
			// все панелосны где содержится OHLC'и
			System.Collections.Generic.List<int> p = new System.Collections.Generic.List<int>();
			for (int i=0; i < Draws.Count; i++)
			{
				if (Draws[i].GetType() == typeof(SCXDrawOHLC))
				{
					SCXDrawOHLC ohlc = (SCXDrawOHLC)Draws[i];
					int panel = StockChartX1.GetPanelBySeriesName(ohlc.Close.Name);
					p.Add(panel);
				}
			}
			return p.ToArray();
		}

		/// <summary>
		/// True when any registered price wrapper's close series is on this panel.
		/// </summary>
		public bool IsPanelContainOHLC(int panel)
		{
			//OHLC'и используют панелы
			System.Collections.Generic.List<int> p = new System.Collections.Generic.List<int>(GetPanelsContainOHLC());
			if (p.Contains(panel))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Assigns each draw to a panel by the location of its first series only.
		/// </summary>
		public SCXDraw[] GetDrawsByPanel(int panel)
		{
			// получить все Draw's панели
			System.Collections.Generic.List<SCXDraw> dlist = new System.Collections.Generic.List<SCXDraw>();
			for (int i=0; i < Draws.Count; i++)
			{
				if (StockChartX1.GetPanelBySeriesName(Draws[i].Series[0].Name) == panel)
				{
					dlist.Add(Draws[i]);
				}
			}
			return dlist.ToArray();
		}

		public int GetPanelOfDraw(SCXDraw draw)
		{
			//panel index оbject
			return StockChartX1.GetPanelBySeriesName(draw.Series[0].Name);
		}

		/// <summary>
		/// Returns the first draw whose Name matches, or null if none does.
		/// </summary>
		public SCXDraw GetDrawByName(string name)
		{
            //получить объект по имени Draw
			for (int i=0; i < Draws.Count; i++)
			{
				SCXDraw current = Draws[i];
				if (current.Name == name) return current;
			}
			return null;
		}

		/// <summary>
		/// Checks both Series and Series2 of each draw in turn, so a key from either list maps back
		/// to its owning wrapper.
		/// </summary>
		public SCXDraw GetDrawBySeriesName(string name)
		{			
			for (int i=0; i < Draws.Count; i++)
			{
				SCXDraw current = Draws[i];
				for (int j=0; j < current.Series.Count; j++)
				{
					if (current.Series[j].Name == name) return current;
				}
				for (int j=0; j < current.Series2.Count; j++)
				{
					if (current.Series2[j].Name == name) return current;
				}
			}
			return null;
		}

		/// <summary>
		/// Maps the control's selected key to its owning draw. The result is null when the
		/// selection is not a series of any registered draw.
		/// </summary>
		public SCXDraw GetSelected()
		{
			// получить объект по имени
			return GetDrawBySeriesName(StockChartX1.SelectedKey);
		}

		/// <summary>
		/// Sorting happens in place on the shared catalog. This also changes which entry sits at
		/// index 0, which is the entry GetIndicatorByName and GetIndicatorByID return for an
		/// unknown key.
		/// </summary>
		public string[] GetIndicatorNames()
		{
			// Explorer отображает
			System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();

			chartIndicatorList.Sort();

			for (int i = 0; i < chartIndicatorList.Count; i++)
			{
				if (chartIndicatorList[i].IsCommonIndicator == false)
				{
					names.Add(chartIndicatorList[i].Name);
					
				}
			}
			return names.ToArray();
		}

		/// <summary>
		/// Returns the counterpart list: catalog entries flagged as common, after the same in-place
		/// sort.
		/// </summary>
		public string[] GetCommonIndicatorNames()
		{
			System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();

			chartIndicatorList.Sort();

			for (int i=0; i < chartIndicatorList.Count; i++)
			{
				if (chartIndicatorList[i].IsCommonIndicator == true)
				{
					names.Add(chartIndicatorList[i].Name);
				}
			}
			return names.ToArray();
		}

		/// <summary>
		/// Returned in the order the control enumerated them; this list is never sorted.
		/// </summary>
		public string[] GetPriceStyles()
		{
			// Explorer отображает
			System.Collections.Generic.List<string> priceStyles = new System.Collections.Generic.List<string>();

			for (int i=0; i < chartPriceStyleList.Count; i++)
			{
				priceStyles.Add(chartPriceStyleList[i].Name);
			}
			return priceStyles.ToArray();
		}

		/// <summary>
		/// Sets the style-specific parameters before assigning PriceStyle. A name missing from the
		/// catalog resolves to the standard style, and no parameters are set for it.
		/// </summary>
		public void SetPriceStyle(string name)
		{
            STOCKCHARTXLib.PriceStyle ps = GetPriceStyleFromName(name);

            switch (ps)
            {
                case STOCKCHARTXLib.PriceStyle.scxPriceStyleCandle:
                    StockChartX1.set_PriceStyleParam(0x01, 0.0);
                    StockChartX1.set_PriceStyleParam(0x02, 3.0);
                    break;
            
                case STOCKCHARTXLib.PriceStyle.scxPriceStyleCandleOutline:
                    StockChartX1.set_PriceStyleParam(0x01, 3.0);
                    break;

                case STOCKCHARTXLib.PriceStyle.scxPriceStyleOHLC:
                    StockChartX1.set_PriceStyleParam(0x01, 1.0);
                    break;

                case STOCKCHARTXLib.PriceStyle.scxPriceStyleOHLCColored:
                    StockChartX1.set_PriceStyleParam(0x01, 1.0);
                    StockChartX1.set_PriceStyleParam(0x02, 1.0);
                    break;
            }

            StockChartX1.PriceStyle = ps;
        }

		/// <summary>
		/// Filled only by the EnumIndicator handler. If it is empty, the index-0 fallbacks in the
		/// lookups below throw ArgumentOutOfRangeException.
		/// </summary>
		System.Collections.Generic.List<ChartIndicatorSeries> chartIndicatorList = new System.Collections.Generic.List<ChartIndicatorSeries>();
		
		/// <summary>
		/// One catalog entry is added per enumerated indicator, pairing its ID with its display
		/// name.
		/// </summary>
		private void StockChartX1_EnumIndicator(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_EnumIndicatorEvent e)
		{
			chartIndicatorList.Add(new ChartIndicatorSeries((STOCKCHARTXLib.Indicator)e.indicatorID, e.indicatorName));
		}

		/// <summary>
		/// Returns the first entry with this name, or else the current first entry rather than
		/// null.
		/// </summary>
		private ChartIndicatorSeries GetIndicatorByName(string name)
		{
			for (int i=0; i < chartIndicatorList.Count; i++)
			{
				if (chartIndicatorList[i].Name == name)
					return chartIndicatorList[i];
			}
			return chartIndicatorList[0];
		}

		/// <summary>
		/// Same fallback as the name lookup: an unmatched ID yields the current first catalog
		/// entry.
		/// </summary>
		private ChartIndicatorSeries GetIndicatorByID(STOCKCHARTXLib.Indicator id)
		{
			for (int i=0; i < chartIndicatorList.Count; i++)
			{
				if (chartIndicatorList[i].ID == id)
					return chartIndicatorList[i];
			}
			return chartIndicatorList[0];
		}

		/// <summary>
		/// Filled by the EnumPriceStyle handler and searched by GetPriceStyleFromName.
		/// </summary>
		System.Collections.Generic.List<ChartPriceStyle> chartPriceStyleList = new System.Collections.Generic.List<ChartPriceStyle>();

		private void StockChartX1_EnumPriceStyle(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_EnumPriceStyleEvent e)
		{
			chartPriceStyleList.Add(new ChartPriceStyle((STOCKCHARTXLib.PriceStyle)e.priceStyleID, e.priceStyleName));
		}

		/// <summary>
		/// A name that is not in the catalog gives the standard price style.
		/// </summary>
		private STOCKCHARTXLib.PriceStyle GetPriceStyleFromName(string name)
		{
			for (int i=0; i < chartPriceStyleList.Count; i++)
			{
				if (chartPriceStyleList[i].Name == name)
					return chartPriceStyleList[i].ID;
			}
			return STOCKCHARTXLib.PriceStyle.scxPriceStyleStandard;
		}

		/// <summary>
		/// Appends one point to each of the five series under the bar's date, with volume scaled
		/// down by volumeDivided.
		/// </summary>
		private void AppendDataOHLC(SCXDrawOHLC ohlc, BarData bar)
		{	
			StockChartX1.AppendValue(ohlc.Open.Name,   bar.jDate, bar.OpenPrice);
			StockChartX1.AppendValue(ohlc.High.Name,   bar.jDate, bar.HighPrice);
			StockChartX1.AppendValue(ohlc.Low.Name,    bar.jDate, bar.LowPrice);
			StockChartX1.AppendValue(ohlc.Close.Name,  bar.jDate, bar.ClosePrice);
			StockChartX1.AppendValue(ohlc.Volume.Name, bar.jDate, bar.Volume / volumeDivided);
		}

		/// <summary>
		/// When userParam is true, the parameter dialog must return OK or nothing is drawn and
		/// false is returned. ChangeIndicatorMACD and the redraw path pass false and skip the
		/// dialog.
		/// </summary>
		private bool AppendIndicator(int panel, SCXDrawIndicator ind, bool userParam)
		{
			if (userParam && (frmSetParam.Execute(ind, ind.Name + " Properties :") != System.Windows.Forms.DialogResult.OK))
			{
				    return false;
			}

			return drawIndicator(panel, ind);
		}

		/// <summary>
		/// Indicators that the catalog does not mark as price data always get a new panel, which
		/// overrides the panel argument. The wrapper joins Draws only if DrawToStockChartX
		/// completes. Any exception is swallowed, traced, and reported as false.
		/// </summary>
		private bool drawIndicator(int panel, SCXDrawIndicator ind)
		{
			if (GetIndicatorByID(ind.IndicatorType).IsPriceData == false)
			{   // если индикатор не будет размещаться на
				// панели где размещены данные OHLC - добавим панель
				panel = StockChartX1.AddChartPanel();
			}

			while (StockChartX1.PanelCount < panel + 1) 
				StockChartX1.AddChartPanel();
	
			try
			{
				ind.DrawToStockChartX(StockChartX1, panel);
				Draws.Add(ind);
				return true;
			}
			catch
			{
				System.Diagnostics.Trace.WriteLine("Can't add indicator - may have been added already");
				return false;
			}
		}

		/// <summary>
		/// Builds a true-range series on a new panel, then a simple moving average of it whose
		/// integer property is set to 8, and hides the true-range series. The panel index comes
		/// from StockChartX1, while the series are added to the scx argument.
		/// </summary>
		private void Add_AverageTrueRange(AxSTOCKCHARTXLib.AxStockChartX scx)
		{
			int panel2 = StockChartX1.AddChartPanel();

			scx.AddIndicatorSeries(STOCKCHARTXLib.Indicator.scxTR, "tr", panel2, false);
			scx.set_IndPropStr("tr", 0x01, StockChartX1.Symbol);
			scx.Update();

			scx.AddIndicatorSeries(STOCKCHARTXLib.Indicator.scxSMA, "atr", panel2, false);
			scx.set_IndPropStr("atr", 0x01, "tr");
			scx.set_IndPropInt("atr", 0x02, 8);
			scx.Update();

			scx.set_SeriesVisible("tr", false);
		}

		/// <summary>
		/// Appends a numeric suffix when series of the same indicator type already use the base
		/// name. The count rises only when a series name equals the next expected name in order.
		/// For example, RSI followed by RSI 1 gives RSI 2, and no match at all returns the name
		/// unchanged.
		/// </summary>
		private string getUniqueIndicatorName(string indName)
		{
			ChartIndicatorSeries series = GetIndicatorByName(indName);

			string nn = "";
			string n2 = indName;
			int j = 0;

			for (int i = 0; i < StockChartX1.SeriesCount; i++)
			{
				n2 = (j == 0) ? indName : indName + " " + j.ToString();				
				nn = StockChartX1.get_SeriesName(i);
				
				if (series.ID == StockChartX1.GetIndicatorType(nn) && nn == n2)
				{
					j++;
				}				
			}
			if (j > 0)
			{				
				indName = indName + " " + j.ToString();
			}
			return indName;
		}
	}
}
