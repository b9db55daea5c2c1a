namespace Rdl {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public enum ChartTypeDataElementOutput {
        
        /// <remarks/>
        Output,
        
        /// <remarks/>
        NoOutput,
        
        /// <remarks/>
        ContentsOnly,
        
        /// <remarks/>
        Auto,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public enum DataSetTypeInterpretSubtotalsAsDetails {
        
        /// <remarks/>
        True,
        
        /// <remarks/>
        False,
        
        /// <remarks/>
        Auto,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public enum ChartMemberTypeDataElementOutput {
        
        /// <remarks/>
        Output,
        
        /// <remarks/>
        NoOutput,
        
        /// <remarks/>
        ContentsOnly,
        
        /// <remarks/>
        Auto,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public enum DataSetTypeAccentSensitivity {
        
        /// <remarks/>
        True,
        
        /// <remarks/>
        False,
        
        /// <remarks/>
        Auto,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public enum BackgroundImageTypeSource {
        
        /// <remarks/>
        External,
        
        /// <remarks/>
        Embedded,
        
        /// <remarks/>
        Database,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public enum DataSetTypeCaseSensitivity {
        
        /// <remarks/>
        True,
        
        /// <remarks/>
        False,
        
        /// <remarks/>
        Auto,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public enum CustomReportItemTypeDataElementOutput {
        
        /// <remarks/>
        Output,
        
        /// <remarks/>
        NoOutput,
        
        /// <remarks/>
        ContentsOnly,
        
        /// <remarks/>
        Auto,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public enum ChartTypeCodeLanguage {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CSharp ")]
        CSharp,
        
        /// <remarks/>
        VB,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public enum ChartLegendColumnTypeColumnType {
        
        /// <remarks/>
        Text,
        
        /// <remarks/>
        SeriesSymbol,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public enum ChartDataPointTypeDataElementOutput {
        
        /// <remarks/>
        Output,
        
        /// <remarks/>
        NoOutput,
        
        /// <remarks/>
        ContentsOnly,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public enum ChartDerivedSeriesTypeDerivedSeriesFormula {
        
        /// <remarks/>
        RuningTotal,
        
        /// <remarks/>
        RuningAverage,
        
        /// <remarks/>
        MoneyFlow,
        
        /// <remarks/>
        OnBalanceVolume,
        
        /// <remarks/>
        NegativeVoluneIndex,
        
        /// <remarks/>
        PositiveVolumeIndex,
        
        /// <remarks/>
        PriceVolumeTrend,
        
        /// <remarks/>
        AccumulationDistribution,
        
        /// <remarks/>
        Forecasting,
        
        /// <remarks/>
        StandardDeviation,
        
        /// <remarks/>
        AverageTruerance,
        
        /// <remarks/>
        EaseOfMovement,
        
        /// <remarks/>
        MassIndex,
        
        /// <remarks/>
        Performance,
        
        /// <remarks/>
        RateOfChange,
        
        /// <remarks/>
        RelativeStrengthIndex,
        
        /// <remarks/>
        TRIX,
        
        /// <remarks/>
        MACD,
        
        /// <remarks/>
        CommodityChannelIndex,
        
        /// <remarks/>
        TTestEqualVariances,
        
        /// <remarks/>
        TTestUnequalVariances,
        
        /// <remarks/>
        TTestPaired,
        
        /// <remarks/>
        ZTest,
        
        /// <remarks/>
        FTest,
        
        /// <remarks/>
        Covariance,
        
        /// <remarks/>
        Correlation,
        
        /// <remarks/>
        Anova,
        
        /// <remarks/>
        TDistribution,
        
        /// <remarks/>
        FDistribution,
        
        /// <remarks/>
        NormalDistribution,
        
        /// <remarks/>
        InverseTDistribution,
        
        /// <remarks/>
        InverseFDistribution,
        
        /// <remarks/>
        InverseNormalDistribution,
        
        /// <remarks/>
        Mean,
        
        /// <remarks/>
        Variance,
        
        /// <remarks/>
        Median,
        
        /// <remarks/>
        BetaFunction,
        
        /// <remarks/>
        GammaFunction,
        
        /// <remarks/>
        MovingAverage,
        
        /// <remarks/>
        ExponentialMovingAverage,
        
        /// <remarks/>
        TriangularMovingAverage,
        
        /// <remarks/>
        WeightedMovingAverage,
        
        /// <remarks/>
        BollingerBands,
        
        /// <remarks/>
        MedianPrice,
        
        /// <remarks/>
        TypicalPrice,
        
        /// <remarks/>
        WeightedClose,
        
        /// <remarks/>
        Envelopes,
        
        /// <remarks/>
        StochasticIndicator,
        
        /// <remarks/>
        ChaikinOscillator,
        
        /// <remarks/>
        DetrendedPriceOscillator,
        
        /// <remarks/>
        VolatilityChankins,
        
        /// <remarks/>
        VolumeOscillator,
        
        /// <remarks/>
        WilliansR,
    }
}
