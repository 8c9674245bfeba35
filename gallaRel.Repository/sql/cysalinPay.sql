-- cysalinPay: one payment under an approved application. The five keys are NOT NULL; no unique
-- key stands over them, so ChekMaxPrePayNo can find a pay number that stands twice.
CREATE TABLE cysalinPay
(
    cysalinYear int NOT NULL,
    cysalinApplyNo int NOT NULL,
    cysalinDecideNo int NOT NULL,
    cysalinPayYear int NOT NULL,
    cysalinPayNo int NOT NULL,
    tspPayMonth int NULL,
    tspPayDay int NULL,
    cysalinMarkDate datetime NULL,
    cysalinMarkUnitNo nvarchar(20) NULL,
    cysalinMarkUserNo nvarchar(20) NULL,
    cysalinWorkUnitNo nvarchar(20) NULL,
    cysalinWorkUserNo nvarchar(20) NULL,
    cysalinMoney decimal(18,2) NULL,
    cysalinMemo nvarchar(200) NULL,
    cysalinSubMemo nvarchar(200) NULL,
    cysalinCreateDTime datetime NULL,
    cysalinCreateUser nvarchar(20) NULL,
    cysalinModifyDTime datetime NULL,
    cysalinModifyUser nvarchar(20) NULL,
    cysalinPassFlag nvarchar(1) NULL,
    cysalinPassDTime datetime NULL,
    cysalinPassUser nvarchar(20) NULL,
    cysalinProdVisaKind nvarchar(10) NULL,
    isEtcPayment nvarchar(1) NULL,
    cysalinGroupNo nvarchar(20) NULL,
    cysalinEtcPayWordNum nvarchar(50) NULL
);
