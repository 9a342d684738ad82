using System.Collections.Generic;

namespace LogFactory.DAO
{
    /// <summary>
    /// 基本的数据库访问接口
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IBaseDAO<T> where T : new()
    {
        /// <summary>
        /// 数据添加
        /// </summary>
        /// <param name="t"></param>
        /// <returns>为空则表示没有出错</returns>
        string Add(T t);

        /// <summary>
        /// 数据删除
        /// </summary>
        /// <param name="t"></param>
        /// <returns>为空则表示没有出错</returns>
        string Delete(T t);

        /// <summary>
        ///  数据修改
        /// </summary>
        /// <param name="t"></param>
        /// <returns>为空则表示没有出错</returns>
        string Update(T t);

        /// <summary>
        /// 根据主键获取数据
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        T Select(object obj);

        /// <summary>
        /// condition is passed as raw text to the implementation.
        /// </summary>
        List<T> SelectByCondition(string condition);
    }
}
