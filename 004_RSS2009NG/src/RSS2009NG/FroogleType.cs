using System;
using System.Xml;
using System.Collections.Generic;
using BELVOVEX.NET;


namespace RSS2009NG
{

    /// <summary>
    /// Shopping and listings feed using the g namespace; the active subtype picks which item fields
    /// are loaded and checked.
    /// </summary>
    class FroogleType:RSSType
    {
        //##########    Публичные методы
        public FroogleType(string id, int imageIndex)
            : base(id,imageIndex)
        {
            m_Text = LangDic.GetText("str_SimpleGoogle");
            m_Info = "Froogle Feed";


            // New instances start as events until Init loads the stored subtype.
            m_FroogleType = (int)FroogleSubTypes.EventsAndActivites;
            m_ItemControl = new ItemFroogleComps();

            m_NameDic.Add("g", @"http://base.google.com/ns/1.0");
        }

        /// <summary>
        /// Sorts each g field of a loaded item into required, recommended or optional subkeys, the
        /// same grouping the validation reads.
        /// </summary>
        public override void PostLoadItem(XmlNode node, DataKey root)
        {
            DataKey froogleKey = root.CreateSubKey("FeedItemFroogleComps");

            //Подразделы ItemFroogleComps
            DataKey req = froogleKey.CreateSubKey("ReqComps");
            DataKey rec = froogleKey.CreateSubKey("RecComps");
            DataKey opt = froogleKey.CreateSubKey("OptComps");

            switch (m_FroogleType)
            {
                
                case (int)FroogleSubTypes.EventsAndActivites:
                    {
                        SetString(req, "location", node);
                        // "none" stands in for the checkbox name because this range is required
                        // and has no enable box.
                        SetFroogleDateTimeRangeElement(req, "g", node, "event_date_range", "none");

                        SetString(rec, "event_type", node);
                        SetString(rec, "venue_name", node);

                        SetString(opt, "id", node);
                        SetString(opt, "performer", node);
                        SetString(opt, "venue_description", node);
                        SetString(opt, "venue_type", node);
                        SetString(opt, "venue_website", node);
                        SetDouble(opt, "price", node);
                        SetExpirationDate(node, opt, "expiration_date", "checkBoxExpirationDate");
                        SetPriceType(node, opt, "price_type");
                        SetImageLink(node, opt, "image_link");
                        
                        break;
                    }
                case (int)FroogleSubTypes.Housing:
                    {
                        SetListingType(node, req, "listing_type"); 
                        SetDouble(req, "price", node);
                        SetString(req, "location", node);

                        SetDouble(rec, "bathrooms", node);
                        SetInt(rec, "bedrooms", node);
                        SetString(rec, "broker", node);
                        SetString(rec, "id", node);
                        SetImageLink(node, rec, "image_link");
                        SetListingStatus(node, rec, "listing_status");
                        SetString(rec, "mls_listing_id", node);
                        SetString(rec, "mls_name", node);
                        SetPriceType(node, rec, "price_type");
                        SetPropertyType(node, rec, "property_type");
                        SetProviderClass(node, rec, "provider_class");
                        SetInt(rec, "year", node);

                        SetString(opt, "agent", node);
                        SetNumberUnit(opt, "area", node, "UnitArea");
                        SetExpirationDate(node, opt, "expiration_date", "checkBoxExpirationDate");
                        SetString(opt, "feature", node);
                        SetInt(opt, "hoa_dues", node);
                        SetNumberUnit(opt, "lot_size", node, "UnitLot");
                        SetString(opt, "model", node);
                        SetFroogleDateTimeRangeElement(opt, "g", node, "open_house_date_range", "checkBoxHousingDate");
                        SetDouble(opt, "property_taxes", node);
                        SetString(opt, "school", node);
                        SetString(opt, "school_district", node);
                        SetHousingStyle(node, opt, "style");
                        SetString(opt, "zoning", node);
                        
                        break;
                    }
                case (int)FroogleSubTypes.Jobs:
                    {
                        SetString(req, "employer", node);
                        SetString(req, "job_function", node);
                        SetString(req, "location", node);

                        SetString(rec, "education", node);
                        SetString(rec, "job_industry", node);
                        SetString(rec, "job_type", node);
                        SetExpirationDate(node, rec, "publish_date", "checkBoxPublishDate");
                        SetInt(rec, "salary", node);
                        
                        SetExpirationDate(node,opt, "expiration_date", "checkBoxExpirationDate");
                        SetString(opt, "id", node);
                        SetImageLink(node, opt, "image_link");
                        SetString(opt, "immigration_status", node);
                        SetPriceType(node, opt, "salary_type");
                        
                            break;
                    }
                case (int)FroogleSubTypes.Products:
                    {
                        SetString(req, "id", node);
                        SetDouble(req, "price", node);
                        SetString(req, "condition", node);

                        SetString(rec, "brand", node);
                        SetImageLink(node, rec, "image_link");
                        SetString(rec, "isbn", node);
                        SetString(rec, "mpn", node);
                        SetString(rec, "upc", node);
                        SetNumberUnit(rec, "weight", node, "Unit");

                        SetFroogleProductsType(node, rec);
                        // Tax and shipping repeat per item, so they are loaded as numbered groups
                        // rather than single values.
                        SetTax(node, opt);
                        SetShipping(node, opt);

                        SetString(opt, "color", node);
                        SetDoubleUnit(opt, "height", node, "HeightUnit");
                        SetDoubleUnit(opt, "length", node, "LengthUnit");
                        SetDoubleUnit(opt, "width", node, "WidthUnit");
                        SetInt(opt, "year", node);
                        SetInt(opt, "quantity", node);
                        SetString(opt, "payment_notes", node);
                        SetString(opt, "model_number", node);
                        SetExpirationDate(node, opt, "expiration_date", "checkBoxExpirationDate");
                        SetPriceType(node, opt, "price_type");
                        SetString(opt, "size", node);
                        // Reads payment_accepted with the image link loader, so it is handled as a
                        // comma-separated list.
                        SetImageLink(node, opt, "payment_accepted");

                        break;
                    }
                    
                case (int)FroogleSubTypes.Vehicles:
                    {
                        SetString(req, "condition", node);
                        SetString(req, "location", node);
                        SetString(req, "make", node);
                        SetString(req, "model", node);
                        SetDouble(req, "price", node);
                        SetInt(req, "year", node);

                        SetString(rec, "color", node);
                        SetImageLink(node, rec, "image_link");
                        SetInt(rec, "mileage", node);
                        SetPriceType(node, rec, "price_type");
                        SetString(rec, "vehicle_type", node);
                        SetString(rec, "vin", node);

                        SetString(opt, "id", node);
                        SetInt(opt, "quantity", node);
                        SetExpirationDate(node, opt, "expiration_date", "checkBoxExpirationDate");
                            break;
                    }

                case (int)FroogleSubTypes.Recipes:
                    {
                        SetString(req, "main_ingredient", node);
                        SetInt(req, "servings", node);

                        SetInt(rec, "cooking_time", node);
                        SetString(rec, "course", node);
                        SetString(rec, "cuisine", node);
                        SetString(rec, "id", node);
                        SetImageLink(node, rec, "image_link");
                        SetString(rec, "meal_type", node);
                        SetInt(rec, "preparation_time", node);

                        SetInt(opt, "calories", node);
                        SetInt(opt, "cholesterol", node);
                        SetInt(opt, "fiber", node);
                        SetInt(opt, "protein", node);
                        SetInt(opt, "saturated_fat", node);
                        SetInt(opt, "sodium", node);
                        SetInt(opt, "total_carbs", node);
                        SetInt(opt, "total_fat", node);
                            break;
                    }
                case (int)FroogleSubTypes.Reviews:
                    {
                        SetString(req, "name_of_item_reviewed", node);
                        SetString(req, "rating", node);

                        SetString(rec, "author", node);
                        SetString(rec, "review_type", node);
                        SetExpirationDate(node, rec, "publish_date", "checkBoxRewiewPubDate");

                        SetString(opt, "id", node);
                        SetImageLink(node, opt, "image_link");
                        SetString(opt, "location", node);
                        SetReviewerType(node, opt, "reviewer_type");
                        SetString(opt, "url_of_item_reviewed", node);

                        break;

                    }
                case(int) FroogleSubTypes.ReferanceArticles:
                    {
                        SetString(req, "author", node);
                        SetString(req, "publication_name", node);
                        //пропущен ISSN - устарел               
                        SetString(rec, "publication_volume", node);
                        SetExpirationDate(node, rec, "publish_date", "checkBoxArticlePublishDate");

                        SetString(opt, "id", node);
                        SetImageLink(node, opt, "image_link");
                        SetInt(opt, "pages", node);
                            break;
                    }
                case (int)FroogleSubTypes.NewsAndArticles:
                    {
                        SetString(req, "news_source", node);
                        // A null checkbox name means publish_date is required here and has no
                        // enable box.
                        SetExpirationDate(node, req, "publish_date", null);

                        SetString(rec, "author", node);

                        SetString(opt, "id", node);
                        SetImageLink(node, opt, "image_link");
                        SetInt(opt, "pages", node);
                            break;
                    }
                case (int)FroogleSubTypes.CourseSchedules:
                    {
                        SetFroogleDateTimeRangeElement(req, "g", node, "course_date_range", "none");
                        SetString(req, "course_times", node);

                        SetString(rec, "course_number", node);
                        SetString(rec, "subject", node);
                        SetString(rec, "university", node);
                        SetString(rec, "location", node);

                        SetString(opt, "id", node);
                        SetImageLink(node, opt, "image_link");
                        SetExpirationDate(node, opt, "expiration_date", "checkBoxExpirationDate");

                            break;
                    }

            }
            
        }

        public override void PostLoadChannel(XmlElement rssChannelElemant, DataKey root)
        {
            // Saves the active subtype in the channel data so Init can restore it on the next
            // load.
            root.SetInt("FroogleSelectedType", m_FroogleType);
        }

        public override void Init(DataKey dataKey)
        {
            // Goes through the property so the item control switches to the saved subtype too; 0
            // is events.
            FroogleSelectedType = dataKey.GetInt("FroogleSelectedType", 0);


            base.Init(dataKey);
        }

        /// <summary>
        /// Reports missing required fields for the active subtype; the subkeys are assumed to exist
        /// from loading or editing.
        /// </summary>
        public override void PostValidatingItem(DataKey dataKet)
        {
            DataKey reqKey = null,froogleKey=null;
            DataKey recKey=null, optKey=null;

            froogleKey = dataKet.GetSubKey("FeedItemFroogleComps");
            reqKey = froogleKey.GetSubKey("ReqComps");

            recKey = froogleKey.GetSubKey("RecComps");
            optKey = froogleKey.GetSubKey("OptComps"); 

            switch (m_FroogleType)
            {
                case (int)FroogleSubTypes.EventsAndActivites:
                    {
                        ValidatingStringValues(reqKey, "location", "err_WrongEvAcLocation", 0, dataKet);
                        break;
                    }
                case (int)FroogleSubTypes.Housing:
                    {
                        ValidatingIntValues(reqKey, "listing_type", "err_WrongHousListType", 0, dataKet);
                        ValidatingDoubleValues(reqKey, "price", "err_WrongHousPrice", 0, dataKet);
                        ValidatingStringValues(reqKey, "location", "err_WrongHousLocation", 0, dataKet);
                        ValidateIntUnit(optKey, "area", "UnitArea", "err_WrongUnitArea", 0, dataKet);
                        ValidateIntUnit(optKey, "lot_size", "UnitLot", "err_WrongUintLot", 0, dataKet);
                        break;
                    }

                case (int)FroogleSubTypes.Jobs:
                    {
                        ValidatingStringValues(reqKey, "employer", "err_jobsEmployer", 0, dataKet);
                        ValidatingStringValues(reqKey, "job_function", "err_jobFunct", 0, dataKet);
                        ValidatingStringValues(reqKey, "location", "err_WrongJobLocation", 0, dataKet);
                        break;
                    }
                case (int)FroogleSubTypes.Products:
                    {
                        ValidatingStringValues(reqKey, "id", "err_ProductId", 0, dataKet);
                        // Price uses error type 1 here, unlike the other checks, which use 0.
                        ValidatingDoubleValues(reqKey, "price", "err_ProductPrice", 1, dataKet);
                        ValidatingStringValues(reqKey, "condition", "err_ProductCondition", 0, dataKet);
                        ValidateDoubleUnit(recKey, "weight", "Unit", "err_UnitWeight", 0, dataKet);
                        ValidateDoubleUnit(optKey, "height", "HeightUnit", "err_WrongHeightUnit", 0, dataKet);
                        ValidateDoubleUnit(optKey, "length", "LengthUnit", "err_WrongLengthUnit", 0, dataKet);
                        ValidateDoubleUnit(optKey, "width", "WidthUnit", "err_WrongWidthUnit", 0, dataKet);
                        break;
                    }
                case (int)FroogleSubTypes.Vehicles:
                    {
                        ValidatingStringValues(reqKey, "condition", "err_VehicleCondition", 0, dataKet);
                        ValidatingDoubleValues(reqKey, "price", "err_VehiclesPrice", 1, dataKet);
                        ValidatingIntValues(reqKey, "year", "err_VehicleYear", 0, dataKet);
                        ValidatingStringValues(reqKey, "make", "err_VehicleMake", 0, dataKet);
                        ValidatingStringValues(reqKey, "model", "err_VehicleModel", 0, dataKet);
                        ValidatingStringValues(reqKey, "location", "err_VehicleLocation", 0, dataKet);
                        break;
                    }

                case (int)FroogleSubTypes.Recipes:
                    {
                        ValidatingStringValues(reqKey, "main_ingredient", "err_RecipesIngredient", 0, dataKet);
                        ValidatingIntValues(reqKey, "servings", "err_RecipesServings", 0, dataKet);
                        break;
                    }
                case (int)FroogleSubTypes.Reviews:
                    {
                        ValidatingStringValues(reqKey, "name_of_item_reviewed", "err_ReviewsNameOfItem", 0, dataKet);
                        ValidatingStringValues(reqKey, "rating", "err_ReviewsRating", 0, dataKet);
                        CheckUrl(optKey, "url_of_item_reviewed", "err_WrongReviewURL", 0, dataKet);
                        break;
                    }
                case (int)FroogleSubTypes.ReferanceArticles:
                    {
                        // The extra argument 2 is passed only for the article author check.
                        ValidatingStringValues(reqKey, "author", "err_ArticlesAuthor", 0, dataKet, 2);
                        ValidatingStringValues(reqKey, "publication_name", "err_ArticlesPubName", 0, dataKet);
                        break;
                    }
                case (int)FroogleSubTypes.NewsAndArticles:
                    {
                        ValidatingStringValues(reqKey, "news_source", "err_NewsSource", 0, dataKet);
                        break;
                    }

                case (int)FroogleSubTypes.CourseSchedules:
                    {
                        // Course times get a format check and then a non-empty check, so an empty
                        // value can give two errors.
                        CheckCourseTimes(reqKey, "course_times", "err_WrongCourseTimes", 0, dataKet);
                        ValidatingStringValues(reqKey, "course_times", "err_CourseTimes", 0, dataKet);
                        break;
                    }
            }

        }

        public override void PostValidatingChannel(DataKey dataKey)
        {
        }
        ////////    Публичные Св-ва
        public  int FroogleSelectedType
        {
            get { return m_FroogleType; }
            set 
            { 
                m_FroogleType = value;
                (m_ItemControl as ItemFroogleComps).FroogleSelectedType = m_FroogleType;
            }
        }
        ////////    Защищённые методы

        public void CreateFroogleDoubleElement(DataKey dataFrom,
                                                string tagName, XmlElement appendTo, XmlDocument xmlDocument)
        {
            this.CreateDoubleElement(dataFrom, tagName,
                appendTo,
                xmlDocument, "g", m_NamespaceURL);
        }

        public void CreateFroogleStringElement(DataKey dataFrom,
                                                string tagName, XmlElement appendTo, XmlDocument xmlDocument)
        {
            this.CreateStringElement(dataFrom, tagName,
                appendTo,
                xmlDocument, "g", m_NamespaceURL);
        }

        public void CreateDateTimeElement(DataKey dataFrom,
                                            string elementName, XmlElement appendTo, XmlDocument xmlDocument)
        {
            this.CreateDateTimeElement(dataFrom, elementName, appendTo, xmlDocument, "g", m_NamespaceURL);
        }

        public void CreateFroogleIntElement(DataKey dataFrom,
                                            string elementName, XmlElement appendTo, XmlDocument xmlDocument)
        {
            this.CreateIntElement(dataFrom, elementName, appendTo, xmlDocument, "g", m_NamespaceURL);
        }

        public void CreateFroogleIntUnitElement(DataKey dataFrom, string tagName, string unit,
                                            XmlElement appendTo, XmlDocument xmlDocument)
        {
            this.CreateIntUnitElement(dataFrom, tagName, unit, appendTo, xmlDocument, "g", m_NamespaceURL);
        }

        public void CreateFroogleDoubleUnitElement(DataKey dataFrom, string tagName, string unit,
                                            XmlElement appendTo, XmlDocument xmlDocument)
        {
            this.CreateDoubleUnitElement(dataFrom, tagName, unit, appendTo, xmlDocument, "g", m_NamespaceURL);
        }

        /// <summary>
        /// Writes one g element per comma-terminated part of the stored list, e.g. "a.jpg,b.jpg,"
        /// gives two elements.
        /// </summary>
        public void CreateImageLinkElement(DataKey dataFrom, string tagName,
                                            XmlElement appendTo, XmlDocument xmlDocument)
        {
            if (!string.IsNullOrEmpty(dataFrom.GetString(tagName, "")))
            {
                string str = dataFrom.GetString(tagName, "");
                string fragment = null;

                // Characters after the last comma are never written, so the stored string must end
                // with a comma.
                for (int j=0;j<str.Length;++j)
                {

                    if (str[j] != ',')
                    {
                        fragment += str[j];
                    }

                    else
                    {
                        XmlElement linkElement = xmlDocument.CreateElement("g", tagName, m_NamespaceURL);
                        appendTo.AppendChild(linkElement);
                        linkElement.InnerText = fragment;
                        fragment = "";
                    }
                }
            }
        }

        /// <summary>
        /// Writes one g:tax per numbered subkey "0", "1"… of Taxes, each holding only its non-empty
        /// fields.
        /// </summary>
        public void CreateTaxElement(DataKey dataFrom,
                                            XmlElement appendTo, XmlDocument xmlDocument)
        {
            string[] vs = new string[] { "country", "region", "rate", "tax_ship" };
            DataKey taxKey = dataFrom.GetSubKey("Taxes");
            DataKey numberKey = null;
            XmlElement taxElement=null;

            // Relies on the subkeys being named 0 to SubKeyCount-1 with no gaps.
            for (int i = 0; i < taxKey.SubKeyCount; ++i)
            {
                numberKey = taxKey.GetSubKey(i.ToString());
                taxElement = xmlDocument.CreateElement("g", "tax", m_NamespaceURL);
                appendTo.AppendChild(taxElement);
                for (int j = 0; j < vs.Length; ++j)
                {
                    SetTaxShippingEllement(numberKey, taxElement, vs[j], xmlDocument);
                }
                    
            }
        }

        public void CreateShippingElement(DataKey dataFrom,
                                            XmlElement appendTo, XmlDocument xmlDocument)
        {
            // Like taxes, but shipping groups carry service and price in place of rate and
            // tax_ship.
            string[] vs = new string[] { "country", "region", "service", "price" };
            DataKey shippingKey = dataFrom.GetSubKey("Shipping");
            DataKey numberKey = null;
            XmlElement shippingElement = null;

            for (int i = 0; i < shippingKey.SubKeyCount; ++i)
            {
                numberKey = shippingKey.GetSubKey(i.ToString());
                shippingElement = xmlDocument.CreateElement("g", "shipping", m_NamespaceURL);
                appendTo.AppendChild(shippingElement);
                for (int j = 0; j < vs.Length; ++j)
                {
                    SetTaxShippingEllement(numberKey, shippingElement, vs[j], xmlDocument);
                }
            }
        }

        /// <summary>
        /// Writes a child only when its value is non-empty, so blank fields leave no empty tags.
        /// </summary>
        public void SetTaxShippingEllement(DataKey dataFrom, XmlElement xmlElement,
                                            string tagName, XmlDocument xmlDocument)
        {
            XmlElement taxElement=null;
            if (!string.IsNullOrEmpty(dataFrom.GetString(tagName, "")))
            {
                taxElement = xmlDocument.CreateElement("g", tagName, m_NamespaceURL);
                xmlElement.AppendChild(taxElement);
                taxElement.InnerText = dataFrom.GetString(tagName, "");
            }
        }

        /// <summary>
        /// Repeats the tag once per stored value, reading values named "0", "1"… under the tagName
        /// subkey.
        /// </summary>
        public void CreateFroogleProductElement(DataKey dataFrom, string tagName,
                                                XmlElement appendTo, XmlDocument xmlDocument)
        {
            DataKey productKey = dataFrom.GetSubKey(tagName);
            XmlElement productElement=null;

            for (int i = 0; i < productKey.ValueCount; ++i)
            {
                productElement = xmlDocument.CreateElement("g", tagName, m_NamespaceURL);
                appendTo.AppendChild(productElement);
                productElement.InnerText = productKey.GetString(i.ToString(), "");
            }
        }

        public string SetString(DataKey dk, string name, XmlNode node)
        {
            string s = SetString(dk, name, node, "g");
            return s;
        }

        public void SetDouble(DataKey dk, string name, XmlNode node)
        {
            SetDouble(dk, name, node, "g");
        }

        public void SetInt(DataKey dk, string name, XmlNode node)
        {
            SetInt(dk, name, node, "g");
        }

        /// <summary>
        /// Fails when an amount is set but its unit is blank; a zero amount needs no unit.
        /// </summary>
        public void ValidateIntUnit(DataKey validDataKey, string intName, string unitName, string errText,
                                        int errType, DataKey sendData)
        {
            if ((validDataKey.GetInt(intName, 0) != 0) && string.IsNullOrEmpty(validDataKey.GetString(unitName, "")))
            {
                RSSType.AddErrorsToList(errType, sendData,
                    LangDic.GetText(errText), unitName);
            }
        }

        public void ValidateDoubleUnit(DataKey validDataKey, string intName, string unitName, string errText,
                                        int errType, DataKey sendData)
        {
            if ((validDataKey.GetDouble(intName, 0) != 0) && string.IsNullOrEmpty(validDataKey.GetString(unitName, "")))
            {
                RSSType.AddErrorsToList(errType, sendData,
                    LangDic.GetText(errText), unitName);
            }
        }

        /// <summary>
        /// Parses the three date formats by length: 19 has no zone, 25 has an offset, 10 is date
        /// only; other lengths return DateTime.MinValue.
        /// </summary>
        protected ValueType ConvertToFroogleDateTime(string inputValue)
        {
            DateTime froogleDateTime = new DateTime();
            string str = null;
            string[] str1 =null;
            TimeZone LocalZone = TimeZone.CurrentTimeZone;

            // Local UTC offset as text, e.g. "03:00:00", is split on ':' into hours and minutes.
            TimeSpan LocalSpan = LocalZone.GetUtcOffset(DateTime.Now);

            str = LocalSpan.ToString();
            str1 = str.Split(new char[] { ':' });

            //2007-05-22T16:52:02
            if (inputValue.Length == 19)
            {
                froogleDateTime = XmlConvert.ToDateTime(inputValue, "yyyy-MM-ddTHH:mm:ss");

                ///локальное время
                froogleDateTime = froogleDateTime.AddHours(int.Parse("+08"));
                froogleDateTime = froogleDateTime.AddHours(int.Parse(str1[0]));
                froogleDateTime = froogleDateTime.AddMinutes(int.Parse(str1[1]));
            }
            //2007-05-24T15:07:43-08:00
            if (inputValue.Length == 25)
            {
                froogleDateTime = XmlConvert.ToDateTime(inputValue, "yyyy-MM-ddTHH:mm:sszzzzz");

                // Offset input gets only the eight hours on top of the offset handling in
                // XmlConvert.
                froogleDateTime = froogleDateTime.AddHours(int.Parse("+08"));


            }
            if (inputValue.Length == 10)
            {
                froogleDateTime = XmlConvert.ToDateTime(inputValue, "yyyy-MM-dd");
            }
            return froogleDateTime;
        }


        
        /// <summary>
        /// Combo indexes start at 1, so 1 gives "negotiable" and 2 "starting"; 0 or values past the
        /// list throw.
        /// </summary>
        protected string GetPriceTypeByIndex(int index)
        {
            const int INDEX_MODIFY = -1;
            string[] priceType = new string[]{"negotiable",
                "starting"};
            string currentName = priceType[index + INDEX_MODIFY];
            return currentName;
        }

        protected string GetSalaryTypeByIndex(int index)
        {
            const int INDEX_MODIFY = -1;
            string[] salaryType = new string[]{"negotiable",
                "starting"};
            string currentName = salaryType[index + INDEX_MODIFY];
            return currentName;
        }

        /// <summary>
        /// Same 1-based scheme: 1 is "active" up to 5 "withdrawn".
        /// </summary>
        protected string GetListingStatusByIndex(int index)
        {
            const int INDEX_MODIFY = -1;
            string[] listingStatus = new string[]{"active",
                "offer",
                "contract",
                "closed",
                "withdrawn"};
            string currentName = listingStatus[index + INDEX_MODIFY];
            return currentName;
        }

        protected string GetPropertyTypeByIndex(int index)
        {
            const int INDEX_MODIFY = -1;
            string[] propertyType = new string[]{"apartment",
                "commercial",
                "condo",
                "coop",
                "farm",
                "land",
                "manufactured",
                "multifamily",
                "ranch",
                "single family",
                "tic",
                "townhouse",
                "flat"};
            string currentName = propertyType[index + INDEX_MODIFY];
            return currentName;
        }

        protected string GetListingTypeByIndex(int index)
        {
            const int INDEX_MODIFY = -1;
            string[] propertyType = new string[]{"foreclosure",
                "for rent",
                "for sale",
                "new home",
                "room for rent",
                "sublet"};
            string currentName = propertyType[index + INDEX_MODIFY];
            return currentName;
        }

        /// <summary>
        /// Index 0 means no unit and gives an empty string; 1 to 8 map to the list.
        /// </summary>
        protected string GetWeightByIndex(int index)
        {
            const int INDEX_MODIFY = -1;
            const int DEFAULT_INDEX = 0;
            string[] weight= new string[]{"pound",
                "lb",
                "oz",
                "ounce",
                "g",
                "gram",
                "kg",
                "kilogram"};
            string unit;

            if (index == DEFAULT_INDEX)
            {
                unit = "";
            }
            else

            unit = weight[index + INDEX_MODIFY];
            return unit;
        }

        /// <summary>
        /// Returns the value at 1-based position index in dictionary order, or "ViTo" when the
        /// index is past the end.
        /// </summary>
        protected string GetDictionaryKey(int index)
        {
            int indexTemp = 0;
            string key;

            foreach (KeyValuePair<string, string> item in m_MadeInDic)
            {
                if (indexTemp == (index-1))
                {
                    key = item.Value;
                    return key;
                }

                indexTemp++;
            }
                key = "ViTo";
            return key;
        }


        protected string GetProviderTypeByIndex(int index)
        {
            const int INDEX_MODIFY = -1;
            string[] providerTypes = new string[]{"agent",
                "aggregator",
                "broker",
                "franchisor",
                "homebuilder",
                "mls",
                "other",
                "publisher"};
            string providerType = providerTypes[index + INDEX_MODIFY];
            return providerType;
        }

        protected string GetHousingStyleByIndex(int index)
        {
            const int INDEX_MODIFY = -1;
            string[] housingStyles = new string[]{"Cape Cod",
                "Colonial",
                "Craftsman",
                "Gothic",
                "Prairie",
                "Ranch",
                "Split Level",
                "Tudor",
                "Victorian Queen Anne"};
            string housingStyle = housingStyles[index + INDEX_MODIFY];
            return housingStyle;
        }

        protected string GetReviewerTypeByIndex(int index)
        {
            const int INDEX_MODIFY = -1;
            string[] reviewertype = new string[]{"editorial",
                "user"};
            string reviewerType = reviewertype[index + INDEX_MODIFY];
            return reviewerType;
        }

        // SKELETON: the load helpers that PostLoadItem calls (issue "Google Base").
        protected void SetExpirationDate(XmlNode node, DataKey key, string name, string checkBoxName) { throw new NotImplementedException(); }
        protected void SetImageLink(XmlNode node, DataKey key, string name) { throw new NotImplementedException(); }
        protected void SetPriceType(XmlNode node, DataKey key, string name) { throw new NotImplementedException(); }
        protected void SetListingType(XmlNode node, DataKey key, string name) { throw new NotImplementedException(); }
        protected void SetListingStatus(XmlNode node, DataKey key, string name) { throw new NotImplementedException(); }
        protected void SetPropertyType(XmlNode node, DataKey key, string name) { throw new NotImplementedException(); }
        protected void SetProviderClass(XmlNode node, DataKey key, string name) { throw new NotImplementedException(); }
        protected void SetHousingStyle(XmlNode node, DataKey key, string name) { throw new NotImplementedException(); }
        protected void SetReviewerType(XmlNode node, DataKey key, string name) { throw new NotImplementedException(); }
        protected void SetNumberUnit(DataKey key, string name, XmlNode node, string unitName) { throw new NotImplementedException(); }
        protected void SetDoubleUnit(DataKey key, string name, XmlNode node, string unitName) { throw new NotImplementedException(); }
        protected void SetFroogleProductsType(XmlNode node, DataKey key) { throw new NotImplementedException(); }
        protected void SetTax(XmlNode node, DataKey key) { throw new NotImplementedException(); }
        protected void SetShipping(XmlNode node, DataKey key) { throw new NotImplementedException(); }
        protected void SetFroogleDateTimeRangeElement(DataKey key, string prefix, XmlNode node, string name, string checkBoxName) { throw new NotImplementedException(); }
        protected void CheckCourseTimes(DataKey key, string name, string errText, int errType, DataKey sendData) { throw new NotImplementedException(); }

        ////////    Переменные, Константы
        public enum FroogleSubTypes
        {
            EventsAndActivites,
            Housing,
            Jobs,
            Products,
            Vehicles,
            Recipes,
            Reviews,
            ReferanceArticles,
            NewsAndArticles,
            CourseSchedules
        }

        public static string m_NamespaceURL = @"http://base.google.com/ns/1.0";

        /// <summary>
        /// Shared across all instances; GetDictionaryKey reads it in enumeration order.
        /// </summary>
        public static Dictionary<string, string> m_MadeInDic = new Dictionary<string, string>();
        protected int m_FroogleType;
    }
}
