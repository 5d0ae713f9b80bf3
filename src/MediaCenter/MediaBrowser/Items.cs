using System.Xml.Serialization;

// Ce code a été généré par xsd, Version=2.0.50727.3038.

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class Item {
    
    private string filenameField;
    
    private string overviewField;
    
    private string episodeNumberField;
    
    private string episodeNameField;
    
    private string seasonNumberField;
    
    private string ratingField;
    
    private string guestStarsField;
    
    private string directorsField;
    
    private string writerField;
    
    public string filename {
        get {
            return this.filenameField;
        }
        set {
            this.filenameField = value;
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
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string EpisodeNumber {
        get {
            return this.episodeNumberField;
        }
        set {
            this.episodeNumberField = value;
        }
    }
    
    public string EpisodeName {
        get {
            return this.episodeNameField;
        }
        set {
            this.episodeNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string SeasonNumber {
        get {
            return this.seasonNumberField;
        }
        set {
            this.seasonNumberField = value;
        }
    }
    
    public string Rating {
        get {
            return this.ratingField;
        }
        set {
            this.ratingField = value;
        }
    }
    
    public string GuestStars {
        get {
            return this.guestStarsField;
        }
        set {
            this.guestStarsField = value;
        }
    }
    
    public string Directors {
        get {
            return this.directorsField;
        }
        set {
            this.directorsField = value;
        }
    }
    
    public string Writer {
        get {
            return this.writerField;
        }
        set {
            this.writerField = value;
        }
    }
}
