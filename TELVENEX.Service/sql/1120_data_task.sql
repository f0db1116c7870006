-- The runs of the MD web's SAP syncs (数据任务日志 / 数据任务监控 of the Report web).
CREATE TABLE IF NOT EXISTS DataTaskLog (
  TaskID VARCHAR(36) NOT NULL PRIMARY KEY,
  TaskName VARCHAR(50),
  ExecuteTime DATETIME NULL,
  ExecuteResult TEXT,
  KEY IX_DataTaskLog_Task (TaskName, ExecuteTime)
) DEFAULT CHARSET=utf8mb4;
