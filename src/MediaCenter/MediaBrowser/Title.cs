using System.Xml.Serialization;

// Ce code a été généré par xsd, Version=2.0.50727.3038.

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class Title {
    
    private string localTitleField;
    
    private string originalTitleField;
    
    private string sortTitleField;
    
    private string forcedTitleField;
    
    private string iMDBratingField;
    
    private string productionYearField;
    
    private string mPAARatingField;
    
    private string addedField;
    
    private string iMDbIdField;
    
    private string runningTimeField;
    
    private string tMDbIdField;
    
    private string cDUniverseIdField;
    
    private TitlePerson[] personsField;
    
    private string[] genresField;
    
    private string[] countriesField;
    
    private string descriptionField;
    
    private string iMDBField;
    
    private string budgetField;
    
    private string revenueField;
    
    private string[] studiosField;
    
    private string videoAspectField;
    
    private string videoBitrateField;
    
    private string videoCodecField;
    
    private string videoCodecRawField;
    
    private string videoFileSizeField;
    
    private string videoHeightField;
    
    private string videoLengthField;
    
    private string videoQualityField;
    
    private string videoWidthField;
    
    private string audioBitrateField;
    
    private string audioChannelsField;
    
    private string audioCodecField;
    
    private string audioCodecRawField;
    
    private string audioFrequencyField;
    
    public string LocalTitle {
        get {
            return this.localTitleField;
        }
        set {
            this.localTitleField = value;
        }
    }
    
    public string OriginalTitle {
        get {
            return this.originalTitleField;
        }
        set {
            this.originalTitleField = value;
        }
    }
    
    public string SortTitle {
        get {
            return this.sortTitleField;
        }
        set {
            this.sortTitleField = value;
        }
    }
    
    public string ForcedTitle {
        get {
            return this.forcedTitleField;
        }
        set {
            this.forcedTitleField = value;
        }
    }
    
    public string IMDBrating {
        get {
            return this.iMDBratingField;
        }
        set {
            this.iMDBratingField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string ProductionYear {
        get {
            return this.productionYearField;
        }
        set {
            this.productionYearField = value;
        }
    }
    
    public string MPAARating {
        get {
            return this.mPAARatingField;
        }
        set {
            this.mPAARatingField = value;
        }
    }
    
    public string Added {
        get {
            return this.addedField;
        }
        set {
            this.addedField = value;
        }
    }
    
    public string IMDbId {
        get {
            return this.iMDbIdField;
        }
        set {
            this.iMDbIdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string RunningTime {
        get {
            return this.runningTimeField;
        }
        set {
            this.runningTimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string TMDbId {
        get {
            return this.tMDbIdField;
        }
        set {
            this.tMDbIdField = value;
        }
    }
    
    public string CDUniverseId {
        get {
            return this.cDUniverseIdField;
        }
        set {
            this.cDUniverseIdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("Person", IsNullable=false)]
    public TitlePerson[] Persons {
        get {
            return this.personsField;
        }
        set {
            this.personsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("Genre", IsNullable=false)]
    public string[] Genres {
        get {
            return this.genresField;
        }
        set {
            this.genresField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("Country", IsNullable=false)]
    public string[] Countries {
        get {
            return this.countriesField;
        }
        set {
            this.countriesField = value;
        }
    }
    
    public string Description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }
    
    public string IMDB {
        get {
            return this.iMDBField;
        }
        set {
            this.iMDBField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string Budget {
        get {
            return this.budgetField;
        }
        set {
            this.budgetField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string Revenue {
        get {
            return this.revenueField;
        }
        set {
            this.revenueField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("Studio", IsNullable=false)]
    public string[] Studios {
        get {
            return this.studiosField;
        }
        set {
            this.studiosField = value;
        }
    }
    
    public string VideoAspect {
        get {
            return this.videoAspectField;
        }
        set {
            this.videoAspectField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string VideoBitrate {
        get {
            return this.videoBitrateField;
        }
        set {
            this.videoBitrateField = value;
        }
    }
    
    public string VideoCodec {
        get {
            return this.videoCodecField;
        }
        set {
            this.videoCodecField = value;
        }
    }
    
    public string VideoCodecRaw {
        get {
            return this.videoCodecRawField;
        }
        set {
            this.videoCodecRawField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string VideoFileSize {
        get {
            return this.videoFileSizeField;
        }
        set {
            this.videoFileSizeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string VideoHeight {
        get {
            return this.videoHeightField;
        }
        set {
            this.videoHeightField = value;
        }
    }
    
    public string VideoLength {
        get {
            return this.videoLengthField;
        }
        set {
            this.videoLengthField = value;
        }
    }
    
    public string VideoQuality {
        get {
            return this.videoQualityField;
        }
        set {
            this.videoQualityField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string VideoWidth {
        get {
            return this.videoWidthField;
        }
        set {
            this.videoWidthField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string AudioBitrate {
        get {
            return this.audioBitrateField;
        }
        set {
            this.audioBitrateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string AudioChannels {
        get {
            return this.audioChannelsField;
        }
        set {
            this.audioChannelsField = value;
        }
    }
    
    public string AudioCodec {
        get {
            return this.audioCodecField;
        }
        set {
            this.audioCodecField = value;
        }
    }
    
    public string AudioCodecRaw {
        get {
            return this.audioCodecRawField;
        }
        set {
            this.audioCodecRawField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string AudioFrequency {
        get {
            return this.audioFrequencyField;
        }
        set {
            this.audioFrequencyField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class TitlePerson {
    
    private string nameField;
    
    private string typeField;
    
    private string roleField;
    
    public string Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    public string Type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
    
    public string Role {
        get {
            return this.roleField;
        }
        set {
            this.roleField = value;
        }
    }
}
