using System.Xml.Serialization;

// Ce code a été généré par xsd, Version=2.0.50727.3038.

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class Series {
    
    private string idField;
    
    private string bannerField;
    
    private string overviewField;
    
    private string seriesNameField;
    
    private string actorsField;
    
    private string genreField;
    
    private string contentRatingField;
    
    private string runtimeField;
    
    private decimal ratingField;
    
    private string networkField;
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    public string banner {
        get {
            return this.bannerField;
        }
        set {
            this.bannerField = value;
        }
    }
    
    public string Overview {
        get {
            return this.overviewField;
        }
        set {
            this.overviewField = value;
        }
    }
    
    public string SeriesName {
        get {
            return this.seriesNameField;
        }
        set {
            this.seriesNameField = value;
        }
    }
    
    public string Actors {
        get {
            return this.actorsField;
        }
        set {
            this.actorsField = value;
        }
    }
    
    public string Genre {
        get {
            return this.genreField;
        }
        set {
            this.genreField = value;
        }
    }
    
    public string ContentRating {
        get {
            return this.contentRatingField;
        }
        set {
            this.contentRatingField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string Runtime {
        get {
            return this.runtimeField;
        }
        set {
            this.runtimeField = value;
        }
    }
    
    public decimal Rating {
        get {
            return this.ratingField;
        }
        set {
            this.ratingField = value;
        }
    }
    
    public string Network {
        get {
            return this.networkField;
        }
        set {
            this.networkField = value;
        }
    }
}
