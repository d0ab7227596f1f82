using System.Collections.Generic;
using DSkin.Forms;
using FentaZa.Taobao.p4pCrowd.Db;
using FentaZa.Taobao.p4pCrowd.DbEntities;

namespace FentaZa.Taobao.p4pCrowd.Forms
{
    /// <summary>
    /// 为勾选的推广单元添加搜索人群（mode 1 自定义人群，2 天气人群，0 优质访客人群）
    /// </summary>
    internal class frmAdGroupCrowdAdd2 : DSkinForm
    {
        private DbHelper _db;
        private List<adgroupsExt> _list;
        private int _mode;

        public frmAdGroupCrowdAdd2(DbHelper db, List<adgroupsExt> list, int mode)
        {
            _db = db;
            _list = list;
            _mode = mode;
        }
    }
}
