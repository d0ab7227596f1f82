/*
 * Turns a JSON reply listing crowd templates into AdGroupCrowdTemplate objects, each holding
 * AdGroupCrowdDim entries that in turn hold AdGroupCrowdTag options. ParseTemplate walks result,
 * then dimDTOs, then tagOptions, copying fields by key name. It adds each object to its parent
 * only after that object's children are filled. Any exception is logged with the raw text
 * attached, and the method returns whatever templates were completed before the failure, so
 * callers always get a list, possibly empty.
 */
using System;
using System.Collections.Generic;
using FentaZa.Taobao.p4pCrowd.Entities;
using Newtonsoft.Json.Linq;
using FentaZa.Common;

namespace FentaZa.Taobao.p4pCrowd.Parser
{
    public class AdGroupCrowdTemplateParser
    {
        public static List<AdGroupCrowdTemplate> ParseTemplate(string text)
        {
            // Created before the try, so the same list is returned on success, on rejected input
            // and after a caught exception, whether it is empty or partly filled.
            List<AdGroupCrowdTemplate> list = new List<AdGroupCrowdTemplate>();

            try
            {
                // Empty or non-JSON text skips parsing entirely and yields an empty list without
                // logging anything.
                if (!string.IsNullOrEmpty(text) && StringHelper.IsValidJsonString(text))
                {
                    //文本格式为json
                    JObject obj = JObject.Parse(text);
                    // A missing code key makes obj["code"] null, so the ToObject call throws and
                    // control lands in the catch. A code other than 200, or a result that is
                    // absent or not an array, simply gives an empty list.
                    if (obj["code"].ToObject<string>() == "200" && obj["result"] != null && obj["result"].Type == JTokenType.Array)//判断返回值是否正确
                    {
                        JArray jsonArray = (JArray)(obj["result"]);

                        for (int i = 0; i < jsonArray.Count; i++)
                        {
                            // This cast and the casts in the foreach loops throw if an element is
                            // not a JSON object; templates already added stay in the list.
                            JObject jsonObj = (JObject)jsonArray[i];
                            AdGroupCrowdTemplate template = new AdGroupCrowdTemplate();
                            // Value<string> gives null for a missing key, so absent fields leave
                            // nulls rather than causing a failure.
                            template.id = jsonObj.Value<string>("id");
                            template.name = jsonObj.Value<string>("name");
                            template.description = jsonObj.Value<string>("description");
                            template.filterType = jsonObj.Value<string>("filterType");
                            template.sourceType = jsonObj.Value<string>("sourceType");
                            template.sourceStr = jsonObj.Value<string>("sourceStr");
                            template.type = jsonObj.Value<string>("type");
                            template.priceMode = jsonObj.Value<string>("priceMode");
                            // A template without a dimDTOs array is still added, just with no
                            // dimensions appended.
                            if (jsonObj["dimDTOs"] != null && jsonObj["dimDTOs"].Type == JTokenType.Array)
                            {
                                JArray dim = (JArray)jsonObj["dimDTOs"];
                                foreach (JObject dimObj in dim)
                                {
                                    AdGroupCrowdDim adDim = new AdGroupCrowdDim();
                                    adDim.maxSelectSize = dimObj.Value<string>("maxSelectSize");
                                    adDim.name = dimObj.Value<string>("name");
                                    adDim.id = dimObj.Value<string>("id");
                                    adDim.orderWeight = dimObj.Value<string>("orderWeight");
                                    adDim.singleSelect = dimObj.Value<bool>("singleSelect");
                                    if (dimObj["tagOptions"] != null && dimObj["tagOptions"].Type == JTokenType.Array)
                                    {
                                        JArray tagOptions = (JArray)dimObj["tagOptions"];
                                        foreach (JObject tagObj in tagOptions)
                                        {
                                            AdGroupCrowdTag adTag = new AdGroupCrowdTag();
                                            adTag.dimId = tagObj.Value<string>("dimId");
                                            adTag.optionGroupId = tagObj.Value<string>("optionGroupId");
                                            adTag.tagId = tagObj.Value<string>("tagId");
                                            adTag.tagName = tagObj.Value<string>("tagName");
                                            adDim.tagOptions.Add(adTag);
                                        }
                                    }
                                    // Each dimension is appended only after all its tag options
                                    // are read, so a failing tag drops the whole dimension.
                                    template.dimDTOs.Add(adDim);
                                }
                            }

                            // A template is added only after its dimensions are parsed, so one
                            // whose inner data throws is left out while earlier ones remain.
                            list.Add(template);
                        }

                    }
                }
            }
            catch (Exception exp)
            {
                // The raw reply text is passed as context so the log shows the input that failed.
                WithContextException wex = new WithContextException(null, exp, new string[] { text });
                Logger.LogException(wex); 
            }
            return list;
        }
    }
}
