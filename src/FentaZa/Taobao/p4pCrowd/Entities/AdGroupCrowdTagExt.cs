/*
 * Adds a template id to a crowd tag; AddCrowds sets it on each tag sent in a batch.
 */
namespace FentaZa.Taobao.p4pCrowd.Entities
{
    /// <summary>
    /// 人群标签类型
    /// </summary>
    public class AdGroupCrowdTagExt:AdGroupCrowdTag
    {
        private string _templateId;

        public string templateId
        {
            get { return _templateId; }
            set { _templateId = value; }
        }
    }
}
