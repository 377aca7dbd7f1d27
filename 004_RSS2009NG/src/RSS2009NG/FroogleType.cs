/*
 * Maps the Google Base "g" fields of an RSS item to and from a DataKey tree, for one of ten
 * subtypes held in m_FroogleType. PostBuildItem writes g elements from the item's
 * FeedItemFroogleComps subkey and its ReqComps, RecComps and OptComps groups. PostLoadItem reads
 * an opened item back into the same keys, and PostValidatingItem checks the active subtype's
 * fields and reports failures through RSSType.AddErrorsToList. All three switch on m_FroogleType,
 * so Init or FroogleSelectedType must set the subtype before items are built, loaded or checked.
 * Drop-downs are stored as 1-based indexes decoded by the Get...ByIndex maps, dates as DateTime
 * values, and repeated fields as comma lists or numbered subkeys.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using BELVOVEX.NET;


namespace RSS2009NG
{

    /// <summary>
    /// RSSType variant whose item pages come from ItemFroogleComps; it registers the g prefix so
    /// every element it writes carries that prefix and m_NamespaceURL.
    /// </summary>
    class FroogleType:RSSType
    {
        //##########    Публичные методы
        public FroogleType(string id, int imageIndex)
            : base(id,imageIndex)
        {
            m_Text = LangDic.GetText("str_SimpleGoogle");
            m_Info = "Froogle Feed";


            // A new instance starts on the events subtype; Init later replaces it with the value
            // saved in the feed's key.
            m_FroogleType = (int)FroogleSubTypes.EventsAndActivites;
            // Created before anything sets FroogleSelectedType, whose setter casts m_ItemControl
            // to ItemFroogleComps and depends on this being that control.
            m_ItemControl = new ItemFroogleComps();

            // Registers g against m_NamespaceURL in the base prefix table; the Create... wrappers
            // below write every element with this same prefix and URL.
            m_NameDic.Add("g", m_NamespaceURL);
        }

        /// <summary>
        /// The mirror of PostLoadItem: writes the g fields of the active subtype from the same
        /// subkeys, in the same order, so a written feed loads back into the same values.
        /// </summary>
        public override void PostBuildItem(XmlDocument doc, XmlElement item, DataKey rssItem)
        {
            // The three groups are the item page's sections; each subtype below writes the
            // ReqComps fields first, then RecComps, then OptComps.
            DataKey froogleKey = GetOrEmpty(rssItem, "FeedItemFroogleComps");
            DataKey req = GetOrEmpty(froogleKey, "ReqComps");
            DataKey rec = GetOrEmpty(froogleKey, "RecComps");
            DataKey opt = GetOrEmpty(froogleKey, "OptComps");

            // Only the active subtype's fields are written; values stored under other subtypes'
            // names stay in the DataKey, untouched by this method.
            switch (m_FroogleType)
            {
                case (int)FroogleSubTypes.EventsAndActivites:
                    {
                        CreateFroogleStringElement(req, "location", item, doc);
                        // "none" marks a range with no enable box, so the event range is written
                        // whenever its start or end date is set.
                        CreateFroogleDateTimeRangeElement(req, "event_date_range", "none", item, doc);

                        CreateFroogleStringElement(rec, "event_type", item, doc);
                        CreateFroogleStringElement(rec, "venue_name", item, doc);

                        CreateFroogleStringElement(opt, "id", item, doc);
                        CreateFroogleStringElement(opt, "performer", item, doc);
                        CreateFroogleStringElement(opt, "venue_description", item, doc);
                        CreateFroogleStringElement(opt, "venue_type", item, doc);
                        CreateFroogleStringElement(opt, "venue_website", item, doc);
                        CreateFroogleDoubleElement(opt, "price", item, doc);
                        // Written only while checkBoxExpirationDate is true in the same OptComps
                        // key.
                        CreateExpirationDateElement(opt, "expiration_date", "checkBoxExpirationDate", item, doc);
                        // price_type holds a list index: 1 writes "negotiable", 2 writes
                        // "starting", and 0 writes nothing.
                        CreateListElement(opt, "price_type", GetPriceTypeByIndex, item, doc);
                        // image_link is a comma list; each comma-terminated entry becomes its own
                        // g:image_link element.
                        CreateImageLinkElement(opt, "image_link", item, doc);
                        break;
                    }
                case (int)FroogleSubTypes.Housing:
                    {
                        // For example, listing_type 3 writes "for sale"; 0 means nothing chosen
                        // and leaves the element out.
                        CreateListElement(req, "listing_type", GetListingTypeByIndex, item, doc);
                        CreateFroogleDoubleElement(req, "price", item, doc);
                        CreateFroogleStringElement(req, "location", item, doc);

                        // bathrooms is a double while bedrooms is an int, so a value such as 1.5
                        // bathrooms is kept.
                        CreateFroogleDoubleElement(rec, "bathrooms", item, doc);
                        CreateFroogleIntElement(rec, "bedrooms", item, doc);
                        CreateFroogleStringElement(rec, "broker", item, doc);
                        CreateFroogleStringElement(rec, "id", item, doc);
                        CreateImageLinkElement(rec, "image_link", item, doc);
                        CreateListElement(rec, "listing_status", GetListingStatusByIndex, item, doc);
                        CreateFroogleStringElement(rec, "mls_listing_id", item, doc);
                        CreateFroogleStringElement(rec, "mls_name", item, doc);
                        CreateListElement(rec, "price_type", GetPriceTypeByIndex, item, doc);
                        CreateListElement(rec, "property_type", GetPropertyTypeByIndex, item, doc);
                        CreateListElement(rec, "provider_class", GetProviderTypeByIndex, item, doc);
                        CreateFroogleIntElement(rec, "year", item, doc);

                        CreateFroogleStringElement(opt, "agent", item, doc);
                        // area and lot_size keep their unit in the separate UnitArea and UnitLot
                        // keys; SetNumberUnit splits number and unit apart again on load.
                        CreateFroogleIntUnitElement(opt, "area", "UnitArea", item, doc);
                        CreateExpirationDateElement(opt, "expiration_date", "checkBoxExpirationDate", item, doc);
                        CreateFroogleStringElement(opt, "feature", item, doc);
                        CreateFroogleIntElement(opt, "hoa_dues", item, doc);
                        CreateFroogleIntUnitElement(opt, "lot_size", "UnitLot", item, doc);
                        CreateFroogleStringElement(opt, "model", item, doc);
                        // The open-house range has its own enable box, checkBoxHousingDate, unlike
                        // the event and course ranges.
                        CreateFroogleDateTimeRangeElement(opt, "open_house_date_range", "checkBoxHousingDate", item, doc);
                        CreateFroogleDoubleElement(opt, "property_taxes", item, doc);
                        CreateFroogleStringElement(opt, "school", item, doc);
                        CreateFroogleStringElement(opt, "school_district", item, doc);
                        CreateListElement(opt, "style", GetHousingStyleByIndex, item, doc);
                        CreateFroogleStringElement(opt, "zoning", item, doc);
                        break;
                    }
                case (int)FroogleSubTypes.Jobs:
                    {
                        CreateFroogleStringElement(req, "employer", item, doc);
                        CreateFroogleStringElement(req, "job_function", item, doc);
                        CreateFroogleStringElement(req, "location", item, doc);

                        CreateFroogleStringElement(rec, "education", item, doc);
                        CreateFroogleStringElement(rec, "job_industry", item, doc);
                        CreateFroogleStringElement(rec, "job_type", item, doc);
                        // The jobs publish date is gated by its own box, checkBoxPublishDate,
                        // separate from the expiration date's box.
                        CreateExpirationDateElement(rec, "publish_date", "checkBoxPublishDate", item, doc);
                        CreateFroogleIntElement(rec, "salary", item, doc);

                        CreateExpirationDateElement(opt, "expiration_date", "checkBoxExpirationDate", item, doc);
                        CreateFroogleStringElement(opt, "id", item, doc);
                        CreateImageLinkElement(opt, "image_link", item, doc);
                        CreateFroogleStringElement(opt, "immigration_status", item, doc);
                        CreateListElement(opt, "salary_type", GetSalaryTypeByIndex, item, doc);
                        break;
                    }
                case (int)FroogleSubTypes.Products:
                    {
                        CreateFroogleStringElement(req, "id", item, doc);
                        CreateFroogleDoubleElement(req, "price", item, doc);
                        CreateFroogleStringElement(req, "condition", item, doc);

                        CreateFroogleStringElement(rec, "brand", item, doc);
                        CreateImageLinkElement(rec, "image_link", item, doc);
                        CreateFroogleStringElement(rec, "isbn", item, doc);
                        CreateFroogleStringElement(rec, "mpn", item, doc);
                        CreateFroogleStringElement(rec, "upc", item, doc);
                        // weight, height, length and width each pair a double with its own unit
                        // key; "Unit" is the one for weight.
                        CreateFroogleDoubleUnitElement(rec, "weight", "Unit", item, doc);

                        // The repeated groups exist only once a feed has filled them.
                        if (rec.GetSubKey("product_type") != null)
                            CreateFroogleProductElement(rec, "product_type", item, doc);
                        if (opt.GetSubKey("Taxes") != null)
                            CreateTaxElement(opt, item, doc);
                        if (opt.GetSubKey("Shipping") != null)
                            CreateShippingElement(opt, item, doc);

                        CreateFroogleStringElement(opt, "color", item, doc);
                        CreateFroogleDoubleUnitElement(opt, "height", "HeightUnit", item, doc);
                        CreateFroogleDoubleUnitElement(opt, "length", "LengthUnit", item, doc);
                        CreateFroogleDoubleUnitElement(opt, "width", "WidthUnit", item, doc);
                        CreateFroogleIntElement(opt, "year", item, doc);
                        CreateFroogleIntElement(opt, "quantity", item, doc);
                        CreateFroogleStringElement(opt, "payment_notes", item, doc);
                        CreateFroogleStringElement(opt, "model_number", item, doc);
                        CreateExpirationDateElement(opt, "expiration_date", "checkBoxExpirationDate", item, doc);
                        CreateListElement(opt, "price_type", GetPriceTypeByIndex, item, doc);
                        CreateFroogleStringElement(opt, "size", item, doc);
                        // payment_accepted goes through the image-link writer, so it is kept as a
                        // comma list and each entry is written as a separate element; SetImageLink
                        // reads it back the same way.
                        CreateImageLinkElement(opt, "payment_accepted", item, doc);
                        break;
                    }
                case (int)FroogleSubTypes.Vehicles:
                    {
                        CreateFroogleStringElement(req, "condition", item, doc);
                        CreateFroogleStringElement(req, "location", item, doc);
                        CreateFroogleStringElement(req, "make", item, doc);
                        CreateFroogleStringElement(req, "model", item, doc);
                        CreateFroogleDoubleElement(req, "price", item, doc);
                        CreateFroogleIntElement(req, "year", item, doc);

                        CreateFroogleStringElement(rec, "color", item, doc);
                        CreateImageLinkElement(rec, "image_link", item, doc);
                        CreateFroogleIntElement(rec, "mileage", item, doc);
                        CreateListElement(rec, "price_type", GetPriceTypeByIndex, item, doc);
                        CreateFroogleStringElement(rec, "vehicle_type", item, doc);
                        CreateFroogleStringElement(rec, "vin", item, doc);

                        CreateFroogleStringElement(opt, "id", item, doc);
                        CreateFroogleIntElement(opt, "quantity", item, doc);
                        CreateExpirationDateElement(opt, "expiration_date", "checkBoxExpirationDate", item, doc);
                        break;
                    }
                case (int)FroogleSubTypes.Recipes:
                    {
                        CreateFroogleStringElement(req, "main_ingredient", item, doc);
                        CreateFroogleIntElement(req, "servings", item, doc);

                        CreateFroogleIntElement(rec, "cooking_time", item, doc);
                        CreateFroogleStringElement(rec, "course", item, doc);
                        CreateFroogleStringElement(rec, "cuisine", item, doc);
                        CreateFroogleStringElement(rec, "id", item, doc);
                        CreateImageLinkElement(rec, "image_link", item, doc);
                        CreateFroogleStringElement(rec, "meal_type", item, doc);
                        CreateFroogleIntElement(rec, "preparation_time", item, doc);

                        CreateFroogleIntElement(opt, "calories", item, doc);
                        CreateFroogleIntElement(opt, "cholesterol", item, doc);
                        CreateFroogleIntElement(opt, "fiber", item, doc);
                        CreateFroogleIntElement(opt, "protein", item, doc);
                        CreateFroogleIntElement(opt, "saturated_fat", item, doc);
                        CreateFroogleIntElement(opt, "sodium", item, doc);
                        CreateFroogleIntElement(opt, "total_carbs", item, doc);
                        CreateFroogleIntElement(opt, "total_fat", item, doc);
                        break;
                    }
                case (int)FroogleSubTypes.Reviews:
                    {
                        CreateFroogleStringElement(req, "name_of_item_reviewed", item, doc);
                        CreateFroogleStringElement(req, "rating", item, doc);

                        CreateFroogleStringElement(rec, "author", item, doc);
                        CreateFroogleStringElement(rec, "review_type", item, doc);
                        // The key checkBoxRewiewPubDate must be spelled the same here and in
                        // PostLoadItem, or the box set on load will not gate the build.
                        CreateExpirationDateElement(rec, "publish_date", "checkBoxRewiewPubDate", item, doc);

                        CreateFroogleStringElement(opt, "id", item, doc);
                        CreateImageLinkElement(opt, "image_link", item, doc);
                        CreateFroogleStringElement(opt, "location", item, doc);
                        CreateListElement(opt, "reviewer_type", GetReviewerTypeByIndex, item, doc);
                        CreateFroogleStringElement(opt, "url_of_item_reviewed", item, doc);
                        break;
                    }
                case (int)FroogleSubTypes.ReferanceArticles:
                    {
                        CreateFroogleStringElement(req, "author", item, doc);
                        CreateFroogleStringElement(req, "publication_name", item, doc);

                        CreateFroogleStringElement(rec, "publication_volume", item, doc);
                        CreateExpirationDateElement(rec, "publish_date", "checkBoxArticlePublishDate", item, doc);

                        CreateFroogleStringElement(opt, "id", item, doc);
                        CreateImageLinkElement(opt, "image_link", item, doc);
                        CreateFroogleIntElement(opt, "pages", item, doc);
                        break;
                    }
                case (int)FroogleSubTypes.NewsAndArticles:
                    {
                        CreateFroogleStringElement(req, "news_source", item, doc);
                        // A null box name makes the news publish date unconditional: it is written
                        // whenever it is set.
                        CreateExpirationDateElement(req, "publish_date", null, item, doc);

                        CreateFroogleStringElement(rec, "author", item, doc);

                        CreateFroogleStringElement(opt, "id", item, doc);
                        CreateImageLinkElement(opt, "image_link", item, doc);
                        CreateFroogleIntElement(opt, "pages", item, doc);
                        break;
                    }
                case (int)FroogleSubTypes.CourseSchedules:
                    {
                        // The course range, like the event range, has no enable box.
                        CreateFroogleDateTimeRangeElement(req, "course_date_range", "none", item, doc);
                        CreateFroogleStringElement(req, "course_times", item, doc);

                        CreateFroogleStringElement(rec, "course_number", item, doc);
                        CreateFroogleStringElement(rec, "subject", item, doc);
                        CreateFroogleStringElement(rec, "university", item, doc);
                        CreateFroogleStringElement(rec, "location", item, doc);

                        CreateFroogleStringElement(opt, "id", item, doc);
                        CreateImageLinkElement(opt, "image_link", item, doc);
                        CreateExpirationDateElement(opt, "expiration_date", "checkBoxExpirationDate", item, doc);
                        break;
                    }
            }
        }

        /// <summary>
        /// The mirror of PostBuildItem: each Set... call reads the g child with the same name into
        /// the same group and key that PostBuildItem writes from, so changes to one switch need the
        /// same change in the other.
        /// </summary>
        public override void PostLoadItem(XmlNode node, DataKey root)
        {
            // The groups are made under root with the names that PostBuildItem and
            // PostValidatingItem look up.
            DataKey froogleKey = root.CreateSubKey("FeedItemFroogleComps");

            //Подразделы ItemFroogleComps
            DataKey req = froogleKey.CreateSubKey("ReqComps");
            DataKey rec = froogleKey.CreateSubKey("RecComps");
            DataKey opt = froogleKey.CreateSubKey("OptComps");

            // Nothing in the node names its subtype; the selected m_FroogleType decides which g
            // elements are looked for, so an item of another subtype loads only the names the two
            // share.
            switch (m_FroogleType)
            {
                
                case (int)FroogleSubTypes.EventsAndActivites:
                    {
                        SetString(req, "location", node);
                        // The "g" argument is the prefix used to find the range element itself;
                        // its start and end children are read with g inside SetExpirationDate.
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
                        // The text is matched against GetListingTypeByIndex, ignoring case; for
                        // example "For Rent" stores 2.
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
                        // Loading an open-house range also checks checkBoxHousingDate, so the
                        // range is written again on the next build.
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
                        // salary_type is read with the price-type map, while PostBuildItem writes
                        // it with GetSalaryTypeByIndex; both maps list "negotiable" then
                        // "starting", so indexes 1 and 2 round-trip.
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
                        SetDoubleUnit(rec, "weight", node, "Unit");

                        // These three create their subkeys only when at least one matching element
                        // exists, which is what PostBuildItem tests for before writing each group.
                        SetFroogleProductsType(node, rec);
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
                        // Read as a comma list through SetImageLink, matching the image-link
                        // writer used for payment_accepted in PostBuildItem.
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
                        // A null box name reads the required news date without touching any enable
                        // box.
                        SetExpirationDate(node, req, "publish_date", null);

                        SetString(rec, "author", node);

                        SetString(opt, "id", node);
                        SetImageLink(node, opt, "image_link");
                        SetInt(opt, "pages", node);
                            break;
                    }
                case (int)FroogleSubTypes.CourseSchedules:
                    {
                        // The course range has no box, so "none" keeps
                        // SetFroogleDateTimeRangeElement from setting one.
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

        /// <summary>
        /// Stores the current subtype in the feed's root key under FroogleSelectedType; nothing is
        /// read from rssChannelElement, so an opened feed keeps whichever subtype is selected, and
        /// Init reads this value back.
        /// </summary>
        public override void PostLoadChannel(XmlElement rssChannelElement, DataKey root)
        {
            root.SetInt("FroogleSelectedType", m_FroogleType);
        }

        public override void Init(DataKey dataKey)
        {
            // Goes through the property so the item control switches to the saved subtype too;
            // without one it is events.
            FroogleSelectedType = dataKey.GetInt("FroogleSelectedType", (int)FroogleSubTypes.EventsAndActivites);


            base.Init(dataKey);
        }

        /// <summary>
        /// Checks the active subtype's fields, mostly those in ReqComps, adding one message per
        /// failed check to dataKey, the item's own key.
        /// </summary>
        public override void PostValidatingItem(DataKey dataKey)
        {
            // GetSubKey is used, so this relies on FeedItemFroogleComps and its three groups
            // already existing, as PostLoadItem creates them.
            DataKey froogleKey = dataKey.GetSubKey("FeedItemFroogleComps");
            DataKey reqKey = froogleKey.GetSubKey("ReqComps");

            DataKey recKey = froogleKey.GetSubKey("RecComps");
            DataKey optKey = froogleKey.GetSubKey("OptComps"); 

            switch (m_FroogleType)
            {
                case (int)FroogleSubTypes.EventsAndActivites:
                    {
                        ValidatingStringValues(reqKey, "location", "err_WrongEvAcLocation", 0, dataKey);
                        break;
                    }
                case (int)FroogleSubTypes.Housing:
                    {
                        // Housing is the only subtype whose required list field is checked as an
                        // int; its stored index is 0 when nothing is chosen.
                        ValidatingIntValues(reqKey, "listing_type", "err_WrongHousListType", 0, dataKey);
                        ValidatingDoubleValues(reqKey, "price", "err_WrongHousPrice", 0, dataKey);
                        ValidatingStringValues(reqKey, "location", "err_WrongHousLocation", 0, dataKey);
                        // A nonzero area or lot size with empty unit text adds the message; a zero
                        // value passes whatever the unit holds.
                        ValidateIntUnit(optKey, "area", "UnitArea", "err_WrongUnitArea", 0, dataKey);
                        ValidateIntUnit(optKey, "lot_size", "UnitLot", "err_WrongUintLot", 0, dataKey);
                        break;
                    }

                case (int)FroogleSubTypes.Jobs:
                    {
                        ValidatingStringValues(reqKey, "employer", "err_jobsEmployer", 0, dataKey);
                        ValidatingStringValues(reqKey, "job_function", "err_jobFunct", 0, dataKey);
                        ValidatingStringValues(reqKey, "location", "err_WrongJobLocation", 0, dataKey);
                        break;
                    }
                case (int)FroogleSubTypes.Products:
                    {
                        ValidatingStringValues(reqKey, "id", "err_ProductId", 0, dataKey);
                        // Product and vehicle prices pass 1 as the error type where the other
                        // checks pass 0.
                        ValidatingDoubleValues(reqKey, "price", "err_ProductPrice", 1, dataKey);
                        ValidatingStringValues(reqKey, "condition", "err_ProductCondition", 0, dataKey);
                        ValidateDoubleUnit(recKey, "weight", "Unit", "err_UnitWeight", 0, dataKey);
                        ValidateDoubleUnit(optKey, "height", "HeightUnit", "err_WrongHeightUnit", 0, dataKey);
                        ValidateDoubleUnit(optKey, "length", "LengthUnit", "err_WrongLengthUnit", 0, dataKey);
                        ValidateDoubleUnit(optKey, "width", "WidthUnit", "err_WrongWidthUnit", 0, dataKey);
                        break;
                    }
                case (int)FroogleSubTypes.Vehicles:
                    {
                        ValidatingStringValues(reqKey, "condition", "err_VehicleCondition", 0, dataKey);
                        ValidatingDoubleValues(reqKey, "price", "err_VehiclesPrice", 1, dataKey);
                        ValidatingIntValues(reqKey, "year", "err_VehicleYear", 0, dataKey);
                        ValidatingStringValues(reqKey, "make", "err_VehicleMake", 0, dataKey);
                        ValidatingStringValues(reqKey, "model", "err_VehicleModel", 0, dataKey);
                        ValidatingStringValues(reqKey, "location", "err_VehicleLocation", 0, dataKey);
                        break;
                    }

                case (int)FroogleSubTypes.Recipes:
                    {
                        ValidatingStringValues(reqKey, "main_ingredient", "err_RecipesIngredient", 0, dataKey);
                        ValidatingIntValues(reqKey, "servings", "err_RecipesServings", 0, dataKey);
                        break;
                    }
                case (int)FroogleSubTypes.Reviews:
                    {
                        ValidatingStringValues(reqKey, "name_of_item_reviewed", "err_ReviewsNameOfItem", 0, dataKey);
                        ValidatingStringValues(reqKey, "rating", "err_ReviewsRating", 0, dataKey);
                        // The review URL sits in OptComps but is still checked by CheckUrl.
                        CheckUrl(optKey, "url_of_item_reviewed", "err_WrongReviewURL", 0, dataKey);
                        break;
                    }
                case (int)FroogleSubTypes.ReferanceArticles:
                    {
                        ValidatingStringValues(reqKey, "author", "err_ArticlesAuthor", 0, dataKey, 2);
                        ValidatingStringValues(reqKey, "publication_name", "err_ArticlesPubName", 0, dataKey);
                        break;
                    }
                case (int)FroogleSubTypes.NewsAndArticles:
                    {
                        ValidatingStringValues(reqKey, "news_source", "err_NewsSource", 0, dataKey);
                        break;
                    }

                case (int)FroogleSubTypes.CourseSchedules:
                    {
                        // course_times gets two checks: CheckCourseTimes tests the day-and-time
                        // pattern, then ValidatingStringValues runs with its own message; an empty
                        // value already fails the pattern.
                        CheckCourseTimes(reqKey, "course_times", "err_WrongCourseTimes", 0, dataKey);
                        ValidatingStringValues(reqKey, "course_times", "err_CourseTimes", 0, dataKey);
                        break;
                    }
            }

        }

        /// <summary>
        /// Left empty: this type adds no channel-level checks.
        /// </summary>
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
            // These Create... wrappers bind the shared g prefix and m_NamespaceURL to the base
            // class writers, so the subtype code passes only key, tag, target element and
            // document.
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
            // This four-argument overload calls the six-argument CreateDateTimeElement of the
            // base, not itself; the argument count selects the other overload.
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
            // The unit argument is the name of the key that holds the unit text, such as UnitArea
            // or UnitLot, not the unit itself.
            this.CreateIntUnitElement(dataFrom, tagName, unit, appendTo, xmlDocument, "g", m_NamespaceURL);
        }

        public void CreateFroogleDoubleUnitElement(DataKey dataFrom, string tagName, string unit,
                                            XmlElement appendTo, XmlDocument xmlDocument)
        {
            this.CreateDoubleUnitElement(dataFrom, tagName, unit, appendTo, xmlDocument, "g", m_NamespaceURL);
        }

        /// <summary>
        /// Writes the date of an optional field only while its "Enable" box is checked; a null
        /// checkBoxName marks a required date, written whenever it is set.
        /// </summary>
        public void CreateExpirationDateElement(DataKey dataFrom, string elementName, string checkBoxName,
                                            XmlElement appendTo, XmlDocument xmlDocument)
        {
            if ((checkBoxName == null) || dataFrom.GetBool(checkBoxName, false))
            {
                CreateDateTimeElement(dataFrom, elementName, appendTo, xmlDocument);
            }
        }

        /// <summary>
        /// Writes the range as g:start and g:end inside the tagName element, gated like
        /// CreateExpirationDateElement but with "none" for a range that has no enable box; a
        /// range with neither date set is left out.
        /// </summary>
        public void CreateFroogleDateTimeRangeElement(DataKey dataFrom, string tagName, string checkBoxName,
                                            XmlElement appendTo, XmlDocument xmlDocument)
        {
            // For example, open_house_date_range with checkBoxHousingDate false returns here,
            // while event_date_range with "none" always goes on to the date test.
            if ((checkBoxName != "none") && !dataFrom.GetBool(checkBoxName, false))
            {
                return;
            }
            // The dates are stored under the plain names start and end of the group key, so each
            // group holds at most one range; one set date is enough to write the element.
            if (!(dataFrom.GetValue("start") is DateTime) && !(dataFrom.GetValue("end") is DateTime))
            {
                return;
            }
            XmlElement rangeElement = xmlDocument.CreateElement("g", tagName, m_NamespaceURL);
            appendTo.AppendChild(rangeElement);
            CreateDateTimeElement(dataFrom, "start", rangeElement, xmlDocument);
            CreateDateTimeElement(dataFrom, "end", rangeElement, xmlDocument);
        }

        /// <summary>
        /// Writes the list entry that the stored index stands for, through the list's
        /// Get...ByIndex map; index 0 (or -1) is no choice and writes nothing.
        /// </summary>
        public void CreateListElement(DataKey dataFrom, string tagName, Converter<int, string> getByIndex,
                                            XmlElement appendTo, XmlDocument xmlDocument)
        {
            // For example, price_type 2 calls GetPriceTypeByIndex(2), which reads entry 2 - 1 = 1,
            // "starting"; an index past a map's last entry throws IndexOutOfRangeException from
            // the map.
            int index = dataFrom.GetInt(tagName, 0);
            if (index > 0)
            {
                AppendElement(tagName, getByIndex(index), appendTo, xmlDocument, "g", m_NamespaceURL);
            }
        }

        /// <summary>
        /// Splits the stored string on commas and writes one g:tagName element per piece. A piece
        /// is written only when a comma ends it, so the list is expected in the comma-terminated
        /// form SetImageLink stores: "a.jpg,b.jpg," writes two elements, "a.jpg,b.jpg" writes a.jpg
        /// alone, and ",," writes two empty ones.
        /// </summary>
        public void CreateImageLinkElement(DataKey dataFrom, string tagName,
                                            XmlElement appendTo, XmlDocument xmlDocument)
        {
            if (!string.IsNullOrEmpty(dataFrom.GetString(tagName, "")))
            {
                string links = dataFrom.GetString(tagName, "");
                // Starts as null; the first += of a character turns it into a one-character
                // string.
                string fragment = null;

                for (int j=0;j<links.Length;++j)
                {

                    if (links[j] != ',')
                    {
                        fragment += links[j];
                    }

                    else
                    {
                        XmlElement linkElement = xmlDocument.CreateElement("g", tagName, m_NamespaceURL);
                        appendTo.AppendChild(linkElement);
                        linkElement.InnerText = fragment;
                        // Cleared after each comma so the next piece starts fresh.
                        fragment = "";
                    }
                }
            }
        }

        /// <summary>
        /// Writes one g:tax per numbered subkey "0" to SubKeyCount-1 of Taxes, each holding
        /// whichever of country, region, rate and tax_ship are non-empty; a group with all fields
        /// empty still writes an empty g:tax. PostBuildItem calls it only when the Taxes subkey
        /// exists.
        /// </summary>
        public void CreateTaxElement(DataKey dataFrom,
                                            XmlElement appendTo, XmlDocument xmlDocument)
        {
            string[] fields = new string[] { "country", "region", "rate", "tax_ship" };
            DataKey taxKey = dataFrom.GetSubKey("Taxes");

            for (int i = 0; i < taxKey.SubKeyCount; ++i)
            {
                // Subkeys are looked up by their index as text, so this relies on the contiguous
                // numbering that SetTaxShipping creates.
                DataKey numberKey = taxKey.GetSubKey(i.ToString());
                XmlElement taxElement = xmlDocument.CreateElement("g", "tax", m_NamespaceURL);
                appendTo.AppendChild(taxElement);
                for (int j = 0; j < fields.Length; ++j)
                {
                    CreateTaxShippingFieldElement(numberKey, taxElement, fields[j], xmlDocument);
                }
                    
            }
        }

        /// <summary>
        /// Same shape as CreateTaxElement over the Shipping subkey, with country, region, service
        /// and price as the fields.
        /// </summary>
        public void CreateShippingElement(DataKey dataFrom,
                                            XmlElement appendTo, XmlDocument xmlDocument)
        {
            string[] fields = new string[] { "country", "region", "service", "price" };
            DataKey shippingKey = dataFrom.GetSubKey("Shipping");

            for (int i = 0; i < shippingKey.SubKeyCount; ++i)
            {
                DataKey numberKey = shippingKey.GetSubKey(i.ToString());
                XmlElement shippingElement = xmlDocument.CreateElement("g", "shipping", m_NamespaceURL);
                appendTo.AppendChild(shippingElement);
                for (int j = 0; j < fields.Length; ++j)
                {
                    CreateTaxShippingFieldElement(numberKey, shippingElement, fields[j], xmlDocument);
                }
            }
        }

        /// <summary>
        /// Shared by tax and shipping: a field is written only when its string is non-empty, and
        /// every value, rate and price included, is read as a string.
        /// </summary>
        public void CreateTaxShippingFieldElement(DataKey dataFrom, XmlElement xmlElement,
                                            string tagName, XmlDocument xmlDocument)
        {
            if (!string.IsNullOrEmpty(dataFrom.GetString(tagName, "")))
            {
                XmlElement fieldElement = xmlDocument.CreateElement("g", tagName, m_NamespaceURL);
                xmlElement.AppendChild(fieldElement);
                fieldElement.InnerText = dataFrom.GetString(tagName, "");
            }
        }

        /// <summary>
        /// Writes one g:product_type per value of the subkey, reading the names "0" up to
        /// ValueCount-1; a missing name gives an empty element.
        /// </summary>
        public void CreateFroogleProductElement(DataKey dataFrom, string tagName,
                                                XmlElement appendTo, XmlDocument xmlDocument)
        {
            DataKey productKey = dataFrom.GetSubKey(tagName);

            for (int i = 0; i < productKey.ValueCount; ++i)
            {
                XmlElement productElement = xmlDocument.CreateElement("g", tagName, m_NamespaceURL);
                appendTo.AppendChild(productElement);
                productElement.InnerText = productKey.GetString(i.ToString(), "");
            }
        }

        /// <summary>
        /// These overloads fix the prefix to g for the base class readers, so the load switch
        /// passes only key, name and node.
        /// </summary>
        public string SetString(DataKey dk, string name, XmlNode node)
        {
            return SetString(dk, name, node, "g");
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
        /// Looks errText up in LangDic and reports it against the unit key when the number is
        /// nonzero but its unit string is empty; for example area 1200 with UnitArea "" fails, area
        /// 0 passes.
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

        /// <summary>
        /// Same rule for double values: weight 2.5 with an empty Unit fails.
        /// </summary>
        public void ValidateDoubleUnit(DataKey validDataKey, string doubleName, string unitName, string errText,
                                        int errType, DataKey sendData)
        {
            if ((validDataKey.GetDouble(doubleName, 0) != 0) && string.IsNullOrEmpty(validDataKey.GetString(unitName, "")))
            {
                RSSType.AddErrorsToList(errType, sendData,
                    LangDic.GetText(errText), unitName);
            }
        }

        /// <summary>
        /// Chooses the format by string length alone: 19 characters is a date and time, 25 adds a
        /// numeric offset, 10 is a date only. Any other length returns new DateTime(), equal to
        /// DateTime.MinValue, which SetExpirationDate treats as no date. A string of a matching
        /// length in another shape makes XmlConvert.ToDateTime throw FormatException.
        /// </summary>
        protected DateTime ConvertToFroogleDateTime(string inputValue)
        {
            DateTime froogleDateTime = new DateTime();

            //2007-05-22T16:52:02
            if (inputValue.Length == 19)
            {
                // The time as written, the form that CreateDateTimeElement writes.
                froogleDateTime = XmlConvert.ToDateTime(inputValue, "yyyy-MM-ddTHH:mm:ss");
            }
            //2007-05-24T15:07:43-08:00
            if (inputValue.Length == 25)
            {
                // XmlConvert applies the offset and gives local time.
                froogleDateTime = XmlConvert.ToDateTime(inputValue, "yyyy-MM-ddTHH:mm:sszzzzz");
            }
            // Ten characters: a date only, with the time of day at midnight.
            if (inputValue.Length == 10)
            {
                froogleDateTime = XmlConvert.ToDateTime(inputValue, "yyyy-MM-dd");
            }
            return froogleDateTime;
        }


        
        /// <summary>
        /// The list maps take the 1-based index the drop-downs store, with 1 the first entry: 1
        /// gives "negotiable" and 2 "starting". An index of 0 or 3 falls outside the array and
        /// throws IndexOutOfRangeException, which SetListIndex uses as its stop signal.
        /// </summary>
        protected string GetPriceTypeByIndex(int index)
        {
            const int INDEX_MODIFY = -1;
            string[] priceType = new string[]{"negotiable",
                "starting"};
            return priceType[index + INDEX_MODIFY];
        }

        /// <summary>
        /// Same two entries as the price-type map, so either map decodes a salary_type index.
        /// </summary>
        protected string GetSalaryTypeByIndex(int index)
        {
            const int INDEX_MODIFY = -1;
            string[] salaryType = new string[]{"negotiable",
                "starting"};
            return salaryType[index + INDEX_MODIFY];
        }

        /// <summary>
        /// Five statuses, indexes 1 to 5; for example 4 gives "closed".
        /// </summary>
        protected string GetListingStatusByIndex(int index)
        {
            const int INDEX_MODIFY = -1;
            string[] listingStatus = new string[]{"active",
                "offer",
                "contract",
                "closed",
                "withdrawn"};
            return listingStatus[index + INDEX_MODIFY];
        }

        /// <summary>
        /// Thirteen property types, indexes 1 to 13; for example 10 gives "single family".
        /// </summary>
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
            return propertyType[index + INDEX_MODIFY];
        }

        /// <summary>
        /// Six listing types, indexes 1 to 6; for example 3 gives "for sale".
        /// </summary>
        protected string GetListingTypeByIndex(int index)
        {
            const int INDEX_MODIFY = -1;
            string[] listingType = new string[]{"foreclosure",
                "for rent",
                "for sale",
                "new home",
                "room for rent",
                "sublet"};
            return listingType[index + INDEX_MODIFY];
        }

        /// <summary>
        /// Unlike the other maps, index 0 returns an empty string instead of throwing; 1 gives
        /// "pound" and 8 "kilogram".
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
        /// Returns the value, not the key, of the entry at position index-1 in the enumeration of
        /// the shared m_MadeInDic; an index of 0 or less, or past the entry count, falls through to
        /// a fixed fallback string.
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


        /// <summary>
        /// Eight provider classes, indexes 1 to 8; for example 6 gives "mls".
        /// </summary>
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
            return providerTypes[index + INDEX_MODIFY];
        }

        /// <summary>
        /// Nine styles, written in the case shown; SetListIndex ignores case on load, so "colonial"
        /// maps back to 2.
        /// </summary>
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
            return housingStyles[index + INDEX_MODIFY];
        }

        /// <summary>
        /// Two reviewer types: 1 gives "editorial" and 2 "user".
        /// </summary>
        protected string GetReviewerTypeByIndex(int index)
        {
            const int INDEX_MODIFY = -1;
            string[] reviewerTypes = new string[]{"editorial",
                "user"};
            return reviewerTypes[index + INDEX_MODIFY];
        }

        /// <summary>
        /// Reads a date back as a DateTime under name and checks its "Enable" box; a null
        /// checkBoxName is a required date with no box. A form ConvertToFroogleDateTime does not
        /// read leaves the value unset.
        /// </summary>
        protected void SetExpirationDate(XmlNode node, DataKey key, string name, string checkBoxName)
        {
            XmlElement element = FindChild(node, name, "g");
            if (element == null)
            {
                return;
            }
            // Trimming matters because ConvertToFroogleDateTime chooses the format by length, so
            // surrounding whitespace would leave the date unread.
            DateTime date = ConvertToFroogleDateTime(element.InnerText.Trim());
            if (date == DateTime.MinValue)
            {
                return;
            }
            // The box is checked only after a date was actually read, so an empty or unreadable
            // element leaves an optional date disabled.
            key.SetDateTime(name, date);
            if (checkBoxName != null)
            {
                key.SetBool(checkBoxName, true);
            }
        }

        /// <summary>
        /// Joins every repeated element of that name into the comma-terminated list that
        /// CreateImageLinkElement writes, e.g. "a.jpg,b.jpg,".
        /// </summary>
        protected void SetImageLink(XmlNode node, DataKey key, string name)
        {
            // Each entry is trimmed and ended with a comma; with no matching elements the key is
            // left as it was rather than set to an empty string.
            string links = "";
            foreach (XmlElement element in FindChildren(node, name, "g"))
            {
                links += element.InnerText.Trim() + ",";
            }
            if (links.Length > 0)
            {
                key.SetString(name, links);
            }
        }

        protected void SetPriceType(XmlNode node, DataKey key, string name)
        {
            SetListIndex(node, key, name, GetPriceTypeByIndex);
        }

        protected void SetListingType(XmlNode node, DataKey key, string name)
        {
            SetListIndex(node, key, name, GetListingTypeByIndex);
        }

        protected void SetListingStatus(XmlNode node, DataKey key, string name)
        {
            SetListIndex(node, key, name, GetListingStatusByIndex);
        }

        protected void SetPropertyType(XmlNode node, DataKey key, string name)
        {
            SetListIndex(node, key, name, GetPropertyTypeByIndex);
        }

        protected void SetProviderClass(XmlNode node, DataKey key, string name)
        {
            SetListIndex(node, key, name, GetProviderTypeByIndex);
        }

        protected void SetHousingStyle(XmlNode node, DataKey key, string name)
        {
            SetListIndex(node, key, name, GetHousingStyleByIndex);
        }

        protected void SetReviewerType(XmlNode node, DataKey key, string name)
        {
            SetListIndex(node, key, name, GetReviewerTypeByIndex);
        }

        /// <summary>
        /// Stores the 1-based index whose map entry matches the text, ignoring case; a text that
        /// is not in the list stores nothing, so the list stays at no choice.
        /// </summary>
        protected void SetListIndex(XmlNode node, DataKey key, string name, Converter<int, string> getByIndex)
        {
            XmlElement element = FindChild(node, name, "g");
            if (element == null)
            {
                return;
            }
            string text = element.InnerText.Trim();
            try
            {
                // Counts up from 1 with no bound: the loop ends on the first case-insensitive
                // match or when the map throws past its last entry. For example "For Sale" against
                // the listing-type map misses at 1 and 2 and stores 3.
                for (int index = 1; ; ++index)
                {
                    if (string.Equals(getByIndex(index), text, StringComparison.OrdinalIgnoreCase))
                    {
                        key.SetInt(name, index);
                        return;
                    }
                }
            }
            catch (IndexOutOfRangeException)
            {
                // Each map throws past its last entry, which ends the search.
            }
        }

        /// <summary>
        /// "1200 sqft" gives 1200 under name and "sqft" under unitName, the mirror of
        /// CreateFroogleIntUnitElement.
        /// </summary>
        protected void SetNumberUnit(DataKey key, string name, XmlNode node, string unitName)
        {
            string unit;
            string number = SplitUnit(node, name, out unit);
            int value;
            // A number that does not parse as an invariant-culture integer stores neither value
            // nor unit; "1,200 sqft" fails because NumberStyles.Integer allows no group separator.
            if ((number != null) && int.TryParse(number, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                key.SetInt(name, value);
                key.SetString(unitName, unit);
            }
        }

        protected void SetDoubleUnit(DataKey key, string name, XmlNode node, string unitName)
        {
            string unit;
            string number = SplitUnit(node, name, out unit);
            double value;
            // The invariant culture keeps the decimal separator a dot whatever the machine's
            // locale: "2.5 lb" stores 2.5 and "lb".
            if ((number != null) && double.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                key.SetDouble(name, value);
                key.SetString(unitName, unit);
            }
        }

        /// <summary>
        /// The number before the first blank and the unit after it; null when the element is
        /// missing.
        /// </summary>
        protected string SplitUnit(XmlNode node, string name, out string unit)
        {
            XmlElement element = FindChild(node, name, "g");
            unit = "";
            if (element == null)
            {
                return null;
            }
            string text = element.InnerText.Trim();
            // Only the first blank splits: "12 sq ft" gives "12" and "sq ft". With no blank the
            // whole text is the number and the unit stays empty.
            int blank = text.IndexOf(' ');
            if (blank < 0)
            {
                return text;
            }
            unit = text.Substring(blank + 1).Trim();
            return text.Substring(0, blank);
        }

        /// <summary>
        /// Each g:product_type becomes a value "0", "1"… of the product_type subkey, as
        /// CreateFroogleProductElement reads them.
        /// </summary>
        protected void SetFroogleProductsType(XmlNode node, DataKey key)
        {
            // The subkey is created at the first element only, so an item with no g:product_type
            // gets no product_type subkey and PostBuildItem skips the group.
            DataKey productKey = null;
            foreach (XmlElement element in FindChildren(node, "product_type", "g"))
            {
                if (productKey == null)
                {
                    productKey = key.CreateSubKey("product_type");
                }
                // The current ValueCount names the next value, so successive elements get
                // consecutive names "0", "1" and so on.
                productKey.SetString(productKey.ValueCount.ToString(), element.InnerText.Trim());
            }
        }

        protected void SetTax(XmlNode node, DataKey key)
        {
            // These field names must match the lists in CreateTaxElement and CreateShippingElement
            // for values to survive a round trip.
            SetTaxShipping(node, key, "tax", "Taxes", new string[] { "country", "region", "rate", "tax_ship" });
        }

        protected void SetShipping(XmlNode node, DataKey key)
        {
            SetTaxShipping(node, key, "shipping", "Shipping", new string[] { "country", "region", "service", "price" });
        }

        /// <summary>
        /// Each g:tax or g:shipping becomes a numbered subkey "0", "1"… of keyName holding its
        /// fields as strings, the shape CreateTaxElement and CreateShippingElement read.
        /// </summary>
        protected void SetTaxShipping(XmlNode node, DataKey key, string tagName, string keyName, string[] fields)
        {
            // Like the product types, the group subkey is created only when at least one element
            // is found, which PostBuildItem tests for.
            DataKey groupKey = null;
            foreach (XmlElement element in FindChildren(node, tagName, "g"))
            {
                if (groupKey == null)
                {
                    groupKey = key.CreateSubKey(keyName);
                }
                // SubKeyCount before the new subkey is made names it: the first element gets "0",
                // the second "1".
                DataKey numberKey = groupKey.CreateSubKey(groupKey.SubKeyCount.ToString());
                for (int j = 0; j < fields.Length; ++j)
                {
                    // The group element is passed as the node, so country, region and the rest are
                    // read from the g children of this tax or shipping element.
                    SetString(numberKey, fields[j], element);
                }
            }
        }

        /// <summary>
        /// Reads g:start and g:end of the range into "start" and "end" and checks the range's
        /// enable box; "none" is a required range with no box.
        /// </summary>
        protected void SetFroogleDateTimeRangeElement(DataKey key, string prefix, XmlNode node, string name, string checkBoxName)
        {
            // prefix is used only to find the range element; its start and end children are always
            // looked up with g by SetExpirationDate.
            XmlElement rangeElement = FindChild(node, name, prefix);
            if (rangeElement == null)
            {
                return;
            }
            // start and end are read with no box of their own; the range's box is checked whenever
            // the range element exists, even if neither date was read.
            SetExpirationDate(rangeElement, key, "start", null);
            SetExpirationDate(rangeElement, key, "end", null);
            if (checkBoxName != "none")
            {
                key.SetBool(checkBoxName, true);
            }
        }

        /// <summary>
        /// Course times are days and a time span, e.g. "MWF 08:00-09:00", several of them
        /// separated by commas; an empty value fails as well.
        /// </summary>
        protected void CheckCourseTimes(DataKey key, string name, string errText, int errType, DataKey sendData)
        {
            // The pattern needs letters, a blank, a time of H:MM or HH:MM, a dash and a second
            // time, optionally repeated after commas: "MWF 08:00-09:00, TR 13:00-14:30" passes,
            // "08:00-09:00" fails for lack of day letters. The value is not trimmed, but the
            // pattern allows blanks at both ends.
            if (!s_CourseTimesRegex.IsMatch(key.GetString(name, "")))
            {
                RSSType.AddErrorsToList(errType, sendData, LangDic.GetText(errText), name);
            }
        }

        ////////    Переменные, Константы
        public enum FroogleSubTypes
        {
            /// <summary>
            /// The int values 0 to 9 of these members are what FroogleSelectedType stores in the
            /// feed's key and what every switch compares, so reordering them changes the meaning of
            /// saved values.
            /// </summary>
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

        /// <summary>
        /// Shared by all instances; bound to the g prefix in the constructor and passed with every
        /// g element this class writes.
        /// </summary>
        public static string m_NamespaceURL = @"http://base.google.com/ns/1.0";

        /// <summary>
        /// Static and shared by all instances; in this class it is only read, by GetDictionaryKey.
        /// </summary>
        public static Dictionary<string, string> m_MadeInDic = new Dictionary<string, string>();
        /// <summary>
        /// Index into FroogleSubTypes that picks the field set for build, load and validation; set
        /// through FroogleSelectedType so the item control stays in step.
        /// </summary>
        protected int m_FroogleType;
        /// <summary>
        /// Built once and shared by all instances; CheckCourseTimes matches each course_times value
        /// against it.
        /// </summary>
        protected static Regex s_CourseTimesRegex = new Regex(@"^\s*[A-Za-z]+\s+\d{1,2}:\d{2}\s*-\s*\d{1,2}:\d{2}(\s*,\s*[A-Za-z]+\s+\d{1,2}:\d{2}\s*-\s*\d{1,2}:\d{2})*\s*$");
    }
}
