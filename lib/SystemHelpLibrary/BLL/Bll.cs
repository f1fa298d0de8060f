/*
 * Thin data-access classes over SqliteHelper, one per table, each turning query results into model
 * objects or returning success flags. The trailing arguments of every call are listed in @p0, @p1…
 * order, so adding a column means keeping the argument list in step with the placeholder numbers.
 * Lookups that find nothing return null or an empty table. Writes return true only when at least
 * one row changed.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace SystemHelpLibrary.BLL
{
    /// <summary>
    /// 班级
    /// </summary>
    public class JFT_Class
    {
        public Model.JFT_Class GetModel()
        {
            DataTable dt = SqliteHelper.ExecuteDataSet("SELECT ClassName FROM JFT_Class LIMIT 1");
            // Only the first class row is read, and an empty table gives null.
            return dt.Rows.Count == 0 ? null : new Model.JFT_Class { ClassName = dt.Rows[0]["ClassName"].ToString() };
        }
    }

    /// <summary>
    /// 试卷
    /// </summary>
    public class JFT_Exam
    {
        public Model.JFT_Exam GetModelByNumber(string number)
        {
            // Time goes through Convert.ToInt32, so a NULL in that column throws
            // InvalidCastException instead of giving 0.
            DataTable dt = SqliteHelper.ExecuteDataSet("SELECT * FROM JFT_Exam WHERE ExamNumber=@p0", number);
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            DataRow dr = dt.Rows[0];
            return new Model.JFT_Exam { ExamNumber = dr["ExamNumber"].ToString(), Name = dr["Name"].ToString(), Time = Convert.ToInt32(dr["Time"]) };
        }
    }

    /// <summary>
    /// 章节类型：WLPID 为上级 id，Grade 为级别
    /// </summary>
    public class JFT_Classify
    {
        public DataTable GetClassify()
        {
            return SqliteHelper.ExecuteDataSet("SELECT * FROM JFT_Classify");
        }

        /// <summary>
        /// 某一级别（grade，"1" 为章）中上级为 parentId（0 为根）的章节
        /// </summary>
        public List<Model.JFT_Classify> GetChapterGroup(string grade, int parentId)
        {
            List<Model.JFT_Classify> list = new List<Model.JFT_Classify>();
            // Siblings come back ordered by id. For example, grade "1" with parentId 0 gives the
            // top-level chapters.
            foreach (DataRow dr in SqliteHelper.ExecuteDataSet("SELECT * FROM JFT_Classify WHERE Grade=@p0 AND WLPID=@p1 ORDER BY id", grade, parentId).Rows)
            {
                list.Add(new Model.JFT_Classify { Id = Convert.ToInt32(dr["id"]), Name = dr["Name"].ToString() });
            }
            return list;
        }
    }

    /// <summary>
    /// 配伍题
    /// </summary>
    public class JFT_Match
    {
        public List<Model.JFT_Match> Select()
        {
            List<Model.JFT_Match> list = new List<Model.JFT_Match>();
            // Every match row is loaded into memory; there is no filter.
            foreach (DataRow dr in SqliteHelper.ExecuteDataSet("SELECT * FROM JFT_Match").Rows)
            {
                list.Add(new Model.JFT_Match { ExamNumber = dr["ExamNumber"].ToString(), ProblemTypeId = Convert.ToInt32(dr["ProblemTypeId"]), MatchExamNumber = dr["MatchExamNumber"].ToString() });
            }
            return list;
        }
    }

    /// <summary>
    /// 题目
    /// </summary>
    public class JFT_Problem
    {
        /// <summary>
        /// 执行调用者给出的整条查询语句
        /// </summary>
        public DataTable GetProblem(string sql)
        {
            // The statement runs exactly as given with no parameters, so the caller builds the
            // whole query, values included.
            return SqliteHelper.ExecuteDataSet(sql);
        }

        public DataTable GetProblemById(string resId)
        {
            // An unknown resId gives an empty table, not null, so callers must check Rows.Count
            // before reading Rows[0].
            return SqliteHelper.ExecuteDataSet("SELECT * FROM JFT_Problem WHERE RESID=@p0", resId);
        }

        /// <summary>
        /// 大题下的小题
        /// </summary>
        public DataTable GetProblemByUpId(string upId)
        {
            // Sub-questions come back in ProblemIndex order.
            return SqliteHelper.ExecuteDataSet("SELECT * FROM JFT_Problem WHERE UPPROBLEMID=@p0 ORDER BY ProblemIndex", upId);
        }
    }

    /// <summary>
    /// 题型
    /// </summary>
    public class JFT_ProblemType
    {
        public List<Model.JFT_ProblemType> GetModels()
        {
            List<Model.JFT_ProblemType> list = new List<Model.JFT_ProblemType>();
            foreach (DataRow dr in SqliteHelper.ExecuteDataSet("SELECT * FROM JFT_ProblemType ORDER BY Id").Rows)
            {
                list.Add(new Model.JFT_ProblemType { Id = Convert.ToInt32(dr["Id"]), Name = dr["Name"].ToString() });
            }
            return list;
        }
    }

    /// <summary>
    /// 答题统计：每题每卷一行
    /// </summary>
    public class JFT_Record
    {
        public Model.JFT_Record GetModelByIdAndExamNumber(string resId, string examNumber)
        {
            DataTable dt = SqliteHelper.ExecuteDataSet("SELECT * FROM JFT_Record WHERE ResId=@p0 AND ExamId=@p1", resId, examNumber);
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            DataRow dr = dt.Rows[0];
            // IfRight goes through Convert.ToBoolean, which accepts an integer (nonzero is true)
            // or the strings True and False. Only the first row is read if more than one matches.
            return new Model.JFT_Record { ResId = Convert.ToInt32(dr["ResId"]), AddTime = dr["AddTime"].ToString(), Totals = Convert.ToInt32(dr["Totals"]), IfRight = Convert.ToBoolean(dr["IfRight"]), Wrongs = Convert.ToInt32(dr["Wrongs"]), ExamId = dr["ExamId"].ToString() };
        }

        public bool ExistsByResidAndExamId(string resId, string examId)
        {
            // This does a full fetch, so a row whose columns fail to convert throws here instead
            // of returning false.
            return GetModelByIdAndExamNumber(resId, examId) != null;
        }

        public bool UpdateModel(Model.JFT_Record model)
        {
            // ResId and ExamId select the row. The call returns false when no such row exists, so
            // ExistsByResidAndExamId decides whether this or InsertModel is needed.
            return SqliteHelper.ExecuteNonQuery("UPDATE JFT_Record SET AddTime=@p2, Totals=@p3, IfRight=@p4, Wrongs=@p5 WHERE ResId=@p0 AND ExamId=@p1", model.ResId, model.ExamId, model.AddTime, model.Totals, model.IfRight, model.Wrongs) > 0;
        }

        public bool InsertModel(Model.JFT_Record model)
        {
            // The arguments follow the column list, @p0 through @p5.
            return SqliteHelper.ExecuteNonQuery("INSERT INTO JFT_Record (ResId, ExamId, AddTime, Totals, IfRight, Wrongs) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", model.ResId, model.ExamId, model.AddTime, model.Totals, model.IfRight, model.Wrongs) > 0;
        }
    }

    /// <summary>
    /// 错题记忆：每题一行
    /// </summary>
    public class JFT_Memory
    {
        public Model.JFT_Memory GetModel(string resId)
        {
            DataTable dt = SqliteHelper.ExecuteDataSet("SELECT * FROM JFT_Memory WHERE ResId=@p0", resId);
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            DataRow dr = dt.Rows[0];
            // MemoryStep is read as an integer; a missing row gives null rather than a default
            // step.
            return new Model.JFT_Memory { ResId = Convert.ToInt32(dr["ResId"]), AddTime = dr["AddTime"].ToString(), MemoryStep = Convert.ToInt32(dr["MemoryStep"]) };
        }

        public bool Exists(string resId)
        {
            return GetModel(resId) != null;
        }

        public bool update(Model.JFT_Memory model)
        {
            // This returns false when the question has no memory row yet; Insert creates the row.
            return SqliteHelper.ExecuteNonQuery("UPDATE JFT_Memory SET AddTime=@p1, MemoryStep=@p2 WHERE ResId=@p0", model.ResId, model.AddTime, model.MemoryStep) > 0;
        }

        public bool Insert(Model.JFT_Memory model)
        {
            return SqliteHelper.ExecuteNonQuery("INSERT INTO JFT_Memory (ResId, AddTime, MemoryStep) VALUES (@p0, @p1, @p2)", model.ResId, model.AddTime, model.MemoryStep) > 0;
        }
    }

    /// <summary>
    /// 考试记录
    /// </summary>
    public class JFT_ExamLog
    {
        public bool CheckExistByExamName(string name)
        {
            // Only the Name column is fetched, because the row count alone answers the question.
            return SqliteHelper.ExecuteDataSet("SELECT Name FROM JFT_ExamLog WHERE Name=@p0", name).Rows.Count > 0;
        }

        public bool DeleteByExamName(string name)
        {
            // Every log with that name is removed; the call returns false when none existed.
            return SqliteHelper.ExecuteNonQuery("DELETE FROM JFT_ExamLog WHERE Name=@p0", name) > 0;
        }

        public bool Insert(Model.JFT_ExamLog model)
        {
            // The nine values are passed in column-list order, @p0 through @p8.
            return SqliteHelper.ExecuteNonQuery("INSERT INTO JFT_ExamLog (Name, ExamNumber, ResIds, Answers, Score, AddTime, IsSubmit, ElapsedTime, TotalGoal) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)", model.Name, model.ExamNumber, model.ResIds, model.Answers, model.Score, model.AddTime, model.IsSubmit, model.ElapsedTime, model.TotalGoal) > 0;
        }
    }

    /// <summary>
    /// 做题笔记：每题一条
    /// </summary>
    public class JFT_Note
    {
        public Model.JFT_Note GetModel(string resId)
        {
            DataTable dt = SqliteHelper.ExecuteDataSet("SELECT * FROM JFT_Note WHERE ResId=@p0", resId);
            // An absent note yields null, which BijiFrame shows as empty text.
            return dt.Rows.Count == 0 ? null : new Model.JFT_Note { ResId = Convert.ToInt32(dt.Rows[0]["ResId"]), Content = dt.Rows[0]["Content"].ToString(), AddTime = dt.Rows[0]["AddTime"].ToString() };
        }

        /// <summary>
        /// 保存本题笔记，已有时覆盖
        /// </summary>
        public bool Save(Model.JFT_Note model)
        {
            // INSERT OR REPLACE replaces the earlier note only when ResId is unique or the primary
            // key in JFT_Note; otherwise each save adds another row.
            return SqliteHelper.ExecuteNonQuery("INSERT OR REPLACE INTO JFT_Note (ResId, Content, AddTime) VALUES (@p0, @p1, @p2)", model.ResId, model.Content, model.AddTime) > 0;
        }
    }
}
