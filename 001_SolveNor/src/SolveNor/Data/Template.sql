-- Template schema of a presentation's database, in Access SQL. DBTemplate.CreateDatabase runs it
-- through the OleDb replacement, which maps the Access types (COUNTER = autonumber key, LONG =
-- 32-bit integer, TEXT/MEMO = text compared without case, YESNO, DOUBLE, DATETIME).
-- A statement ends with ";" at the end of a line; a trigger ends with "END;".
CREATE TABLE ST_Meet (M_ID TEXT(50) PRIMARY KEY, M_Memo MEMO, M_SignInCodeColumn LONG DEFAULT 0,
    M_RosterEnabled YESNO DEFAULT 0, M_VoteRateColumn LONG DEFAULT 0);
INSERT INTO ST_Meet (M_ID, M_Memo) VALUES ('0', '');
CREATE TABLE ST_Topic (T_ID TEXT(50) PRIMARY KEY, T_Index LONG, TT_ID TEXT(50), T_Title MEMO,
    T_Name TEXT(255), T_Note MEMO);
CREATE TABLE ST_TopicPar (TP_ID COUNTER PRIMARY KEY, T_ID TEXT(50), TP_Name TEXT(50), TP_Value MEMO);
CREATE TABLE ST_Voter (V_ID COUNTER PRIMARY KEY, V_KeypadID TEXT(50), RR_ID LONG);
CREATE TABLE ST_Response (R_ID COUNTER PRIMARY KEY, T_ID TEXT(50), V_ID LONG, R_KeypadID TEXT(50),
    R_Result MEMO, R_Speed DOUBLE, R_Time DATETIME, R_Correct LONG, R_Score DOUBLE);
CREATE TABLE ST_Response2 (R_ID COUNTER PRIMARY KEY, T_ID TEXT(50), V_ID LONG, R_KeypadID TEXT(50),
    R_Result MEMO, R_Speed DOUBLE, R_Time DATETIME, R_Correct LONG, R_Score DOUBLE);
CREATE TABLE ST_RosterColumn (RC_ID COUNTER PRIMARY KEY, RC_Index LONG, RC_Name TEXT(255));
-- The participant list always has the keypad column first (FrmVoterList adds a row under it).
INSERT INTO ST_RosterColumn (RC_Index, RC_Name) VALUES (1, '键盘编号');
CREATE TABLE ST_RosterRow (RR_ID COUNTER PRIMARY KEY, RR_Index LONG);
CREATE TABLE ST_RosterValue (RV_ID COUNTER PRIMARY KEY, RR_ID LONG, RC_ID LONG, RV_Text MEMO);
CREATE INDEX ix_resp_tid ON ST_Response (T_ID);
CREATE INDEX ix_resp2_tid ON ST_Response2 (T_ID);
CREATE INDEX ix_par_tid ON ST_TopicPar (T_ID);
CREATE INDEX ix_rv ON ST_RosterValue (RR_ID, RC_ID);
-- The Access relationships: a renamed topic takes its answers and parameters along, and deleting
-- a roster row or column deletes its values.
CREATE TRIGGER trg_topic_tid AFTER UPDATE OF T_ID ON ST_Topic BEGIN
    UPDATE ST_Response SET T_ID = NEW.T_ID WHERE T_ID = OLD.T_ID;
    UPDATE ST_Response2 SET T_ID = NEW.T_ID WHERE T_ID = OLD.T_ID;
    UPDATE ST_TopicPar SET T_ID = NEW.T_ID WHERE T_ID = OLD.T_ID;
END;
CREATE TRIGGER trg_row_del AFTER DELETE ON ST_RosterRow BEGIN
    DELETE FROM ST_RosterValue WHERE RR_ID = OLD.RR_ID;
END;
CREATE TRIGGER trg_col_del AFTER DELETE ON ST_RosterColumn BEGIN
    DELETE FROM ST_RosterValue WHERE RC_ID = OLD.RC_ID;
END;
