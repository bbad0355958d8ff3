// Stands in for the enums of the StockChartX ActiveX control (type library STOCKCHARTXLib).
// Only the names the project uses. Each wrapper family name (idInd, ctx, sccInd, ind and some si) equals
// the scx indicator it stands for, because the wrappers' types are looked up among the enumerated scx ids.
namespace STOCKCHARTXLib
{
    public enum SeriesType { scxSeriesTypeLine, scxSeriesTypeHLC, scxSeriesTypeVolume, SeriesTypeLine = scxSeriesTypeLine, siHiLoClose = scxSeriesTypeLine }
    public enum ObjectType { scxObjectTypeSeries, scxObjectTypeVolume, scxObjectTypeLine, ObjectTypeStaticText, idOTFiboRetracement }
    public enum StudyType { scxObjectTypeFibo, scxObjectTypePitchFork }
    public enum PriceStyle { scxPriceStyleStandard, scxPriceStyleCandle, scxPriceStyleCandleOutline, scxPriceStyleOHLC, scxPriceStyleOHLCColored }
    public enum ScaleType { siLinearScale, siLogScale }
    public enum Indicator
    {
        scxADL, scxAroon, scxAroonOsc, scxBB, scxCCI, scxCMF, scxCMO, scxCRS, scxCV, scxCustomIndicator, scxDMS, scxDPO, scxEMA,
        scxEOM, scxFCB, scxFCO, scxHL, scxHLB, scxHV, scxLRF, scxLRI, scxLRRS, scxLRS, scxMACD, scxMACDHistogram, scxMAE, scxMEDIAN,
        scxMFI, scxMI, scxMO, scxNVI, scxOBV, scxPERI, scxPNB, scxPNO, scxPO, scxPROC, scxPSAR, scxPVI, scxPVT, scxRO, scxRSI, scxSD,
        scxSI, scxSMA, scxSMI, scxSO, scxTP, scxTR, scxTRI, scxTRIX, scxTSI, scxTVI, scxULTIMATE, scxUserIndicator, scxVHF, scxVIDYA,
        scxVMA, scxVO, scxVROC, scxWAD, scxWC, scxWMA, scxWPR, scxWS,
        idIndASWI = scxADL, idIndAroon = scxAroon, idIndAroonOsc = scxAroonOsc, idIndBBands = scxBB, idIndCMoneyFlow = scxCMF,
        idIndCVolatility = scxCV, idIndCMOscillator = scxCMO,
        ctxCommodityChannelIndex = scxCCI, ctxComparativeRelativeStrength = scxCRS, ctxDetrendedPriceOscillator = scxDPO,
        ctxDirectionalMovementSystem = scxDMS, ctxEaseOfMovement = scxEOM, ctxExponentialMovingAverage = scxEMA,
        ctxFractalChaosBands = scxFCB, ctxFractalChaosOscillator = scxFCO, ctxHighLowBands = scxHLB, ctxHighMinusLow = scxHL,
        ctxHistoricalVolatility = scxHV, ctxLinearRegressionForecast = scxLRF, ctxLinearRegressionIntercept = scxLRI,
        ctxLinearRegressionRSquared = scxLRRS, ctxLinearRegressionSlope = scxLRS, ctxMACD = scxMACD,
        sccIndMACDHistogram = scxMACDHistogram, sccIndMassIndex = scxMI, sccIndMedian = scxMEDIAN, sccIndMomentum = scxMO,
        sccIndMFI = scxMFI, sccIndMAEnvelope = scxMAE, sccIndNvi = scxNVI, sccIndObv = scxOBV, sccIndParabolicSAR = scxPSAR,
        sccIndPriceOscillator = scxPO, sccIndROC = scxPROC, sccIndPVI = scxPVI, sccIndPerformance = scxPERI,
        sccIndPriceVolumeTrend = scxPVT, sccIndPNBands = scxPNB, sccIndPNOscillator = scxPNO, sccIndRainbowOsc = scxRO, sccIndRSI = scxRSI,
        indSimpleMovingAverage = scxSMA, indStandardDeviation = scxSD, indStochasticMomentumIndex = scxSMI,
        indStochasticOscillator = scxSO, indSwingIndex = scxSI, indTRIX = scxTRIX, indTimeSeriesMovingAverage = scxTSI,
        indTradeVolumeIndex = scxTVI, indTriangularMovingAverage = scxTRI, indTrueRange = scxTR, indTypicalPrice = scxTP,
        indUltimateOscillator = scxULTIMATE, indVIDYA = scxVIDYA, indVariableMovingAverage = scxVMA, indVerticalHorizontalFilter = scxVHF,
        siVolOSC = scxVO, siVolumeROC = scxVROC, siWeightedClose = scxWC, siWMA = scxWMA, siWWS = scxWS, siWilliamsAD = scxWAD,
        siWilliamsPctR = scxWPR,
        siADX = 100, siAroonUpDown, siBB2, siBB3, siBollingerBands, siBollingerBandsMovingDown, siCMO, siColored, siColoredMedium,
        siConstantChannels, siDEMA, siDI, siDMI, siEnvelopes, siFDI, siFastStochasticK, siFastStochasticSlow, siFibonacciFan,
        siFibonacciFanTop, siFractalChaosBands, siHHV, siHHVBars, siHORIZONTALLINE, siHighLowBands2, siIchimoku, siKeltner,
        siKeltnerBottom, siLRA, siMACD, siMACDSignal, siMFI, siMassIndex, siMomentum, siMomentumIndicator, siMovingAverage,
        siMovingAverageAlt, siMovingAverageAlt1, siMovingAverageAlt2, siNVI, siOBV, siPV, siPVI, siParabolicSAR, siPeriodMoney,
        siPriceChannelsBottom, siPriceMomentum, siROC, siRSI, siShaffe, siSimpleMovingAverage, siSlowStochasticK, siSlowStochasticSlow,
        siSlowStochastics, siStochastics, siStochasticsMomentum, siSwingWizard, siSwings, siTMA, siWildersSmoothing, siZigZag
    }
}
