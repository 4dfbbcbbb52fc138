-- 页面菜单: one row a page, looked up by pb_pagemenu.Get_PageID through BaseForm.GetPageID
-- (the form's full type name less its first namespace segment).
CREATE TABLE IF NOT EXISTS pb_pagemenu (
    PageID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PageName VARCHAR(200) NOT NULL UNIQUE
) DEFAULT CHARSET = utf8mb4;

INSERT IGNORE INTO pb_pagemenu (PageID, PageName) VALUES
    (1, 'Forms.BaseForm'),
    (2, 'Forms.FmWaitTrans'),
    (3, 'Forms.frmShowImage');
