-- The course's question bank (Tools/MsStandard/<sign>/tiku.db), with the columns the program reads.
CREATE TABLE JFT_Class (ClassName TEXT);
CREATE TABLE tbl_TestInformation (Name TEXT, Css TEXT);
-- Exams; Time in minutes.
CREATE TABLE JFT_Exam (ExamNumber TEXT PRIMARY KEY, Name TEXT, Time INTEGER);
-- Chapters (Grade 1, WLPID 0) and their question types (WLPID the chapter's id).
CREATE TABLE JFT_Classify (id INTEGER PRIMARY KEY, Name TEXT, WLPID INTEGER, Grade TEXT);
-- An exam that takes in another question set's questions.
CREATE TABLE JFT_Match (ExamNumber TEXT, ProblemTypeId INTEGER, MatchExamNumber TEXT);
CREATE TABLE JFT_ProblemType (Id INTEGER PRIMARY KEY, Name TEXT);
-- Theory questions: wlpid the exam, typeid the question type, typeode 1 choice / 2 true-false.
CREATE TABLE ttwl2009_tk (id INTEGER PRIMARY KEY, wlid INTEGER, wlpid INTEGER, typeid INTEGER, typeode INTEGER, parentid INTEGER, daan TEXT, fzkf REAL, ResId INTEGER, BodyDiv TEXT, Section TEXT, Analysis TEXT);
-- Question pages; UPPROBLEMID -1 marks a parent whose children point at its RESID.
CREATE TABLE JFT_Problem (RESID INTEGER PRIMARY KEY, EXAMNUMBER TEXT, ProblemTypeID INTEGER, QuestionsID TEXT, ProblemIndex INTEGER, UPPROBLEMID INTEGER, PROBLEMTYPE INTEGER, XKAnswers TEXT, PROBLEMSCORE REAL, PROBLEMANALYSIS TEXT, Stem TEXT, stempic TEXT, Remark TEXT, Choices TEXT, TopicsType TEXT, BodyDiv TEXT, Section TEXT, Analysis TEXT);
CREATE TABLE JFT_Record (ResId INTEGER, ExamId TEXT, AddTime TEXT, Totals INTEGER, IfRight BOOLEAN, Wrongs INTEGER, PRIMARY KEY (ResId, ExamId));
CREATE TABLE JFT_Memory (ResId INTEGER PRIMARY KEY, AddTime TEXT, MemoryStep INTEGER);
CREATE TABLE JFT_ExamLog (Name TEXT, ExamNumber TEXT, ResIds TEXT, Answers TEXT, Score REAL, AddTime TEXT, IsSubmit BOOLEAN, ElapsedTime TEXT, TotalGoal INTEGER);
CREATE TABLE JFT_Note (ResId INTEGER PRIMARY KEY, Content TEXT, AddTime TEXT);
